/*
 * Delegate signature for handlers taking the sender and a DispatchEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void DispatchEventHandler(object sender, DispatchEventArgs e);
}
