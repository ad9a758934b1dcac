// Stand-in for the platform's IConnectivity adapter, which an app on a phone gets from its platform.
// Used by the example and the tests.
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.EventHandlers;
using DorneRen.Core.Data.Interfaces;

namespace DorneRen.Core.Data.Stubs
{
	public class StubConnectivity : IConnectivity
	{
		public event NetworkEventHandler NetworkChanged;
		public ConnectionType ConnectionType { get; set; }
		public string CellularProviderName { get; set; }
		public string CellularProviderType { get; set; }

		/// <summary>
		/// Changes the connection type and raises NetworkChanged, as the platform does.
		/// </summary>
		public void ChangeConnection(ConnectionType connectionType)
		{
			ConnectionType = connectionType;
			NetworkChanged?.Invoke(this, new NetworkEventArgs { ConnectionType = connectionType });
		}
	}
}
