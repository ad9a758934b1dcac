using System;
using DorneRen.Core.Data.Enums;

namespace DorneRen.Core.Data.EventHandlers
{
	/// <summary>
	/// Arguments of IConnectivity.NetworkChanged, carrying the new connection type.
	/// </summary>
	public class NetworkEventArgs : EventArgs
	{
		public ConnectionType ConnectionType { get; set; }
	}
}
