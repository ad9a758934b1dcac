/*
 * Delegate signature for handlers taking the sender and a HeartbeatEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void HeartbeatEventHandler(object sender, HeartbeatEventArgs e);
}
