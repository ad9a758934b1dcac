using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Interfaces
{
	/// <summary>
	/// Supplies the platform, device and connectivity adapters. Context is the only settable
	/// member.
	/// </summary>
	public interface IConnector
	{
		PlatformType PlatformType { get; }
		IDevice Device { get; }
		IConnectivity Connectivity { get; }
		/// <summary>
		/// Gets/sets the applicaiton context at any time
		/// </summary>
		Context Context { get; set; }

		/// <summary>
		/// Initializes the connector; the interface itself fixes no call order.
		/// </summary>
		void Initialize();
	}
}
