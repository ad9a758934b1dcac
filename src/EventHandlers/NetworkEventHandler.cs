/*
 * Delegate signature for handlers taking the sender and a NetworkEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void NetworkEventHandler(object sender, NetworkEventArgs e);
}
