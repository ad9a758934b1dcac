/*
 * Delegate signature for handlers taking the sender and a StateEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void StateEventHandler(object sender, StateEventArgs e);
}
