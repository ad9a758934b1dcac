/*
 * Exposes read-only connection type and cellular provider details, raising NetworkChanged through
 * a NetworkEventHandler.
 */
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.EventHandlers;

namespace DorneRen.Core.Data.Interfaces
{
	public interface IConnectivity
	{
		event NetworkEventHandler NetworkChanged;
		ConnectionType ConnectionType { get; }
		string CellularProviderName { get; }
		string CellularProviderType { get; }
	}
}
