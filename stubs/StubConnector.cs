// Stand-in for the platform's IConnector adapter, which an app on a phone gets from its platform.
// Used by the example and the tests.
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Interfaces;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Stubs
{
	public class StubConnector : IConnector
	{
		public PlatformType PlatformType { get; set; }
		public IDevice Device { get; set; } = new StubDevice();
		public IConnectivity Connectivity { get; set; } = new StubConnectivity();
		public Context Context { get; set; }

		/// <summary>
		/// Nothing to set up: the stand-in's adapters are ready when created.
		/// </summary>
		public void Initialize()
		{
		}
	}
}
