/*
 * Delegate signature for handlers taking the sender and a DeviceEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);
}
