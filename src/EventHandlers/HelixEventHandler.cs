/*
 * Delegate signature for handlers taking the sender and a HelixEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void HelixEventHandler(object sender, HelixEventArgs e);
}
