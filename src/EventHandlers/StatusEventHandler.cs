/*
 * Delegate signature for handlers taking the sender and a StatusEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void StatusEventHandler(object sender, StatusEventArgs e);
}
