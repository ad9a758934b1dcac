/*
 * Delegate signature for handlers taking the sender and a ConnectionEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
}
