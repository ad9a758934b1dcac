using System;

namespace DorneRen.Core.Data.EventHandlers
{
	/// <summary>
	/// Arguments of IDevice.DeviceChanged; the device itself is the sender.
	/// </summary>
	public class DeviceEventArgs : EventArgs
	{
	}
}
