using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Stubs;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class SessionTests
	{
		[Fact]
		public void StartSessionDispatchesOnePackageWithTheDeviceAndConnection()
		{
			var connector = new StubConnector
			{
				Device = new StubDevice { Model = "Pixel 9" },
				Connectivity = new StubConnectivity { ConnectionType = ConnectionType.Wifi }
			};

			var harness = new TrackerHarness(connector);

			var package = Assert.Single(harness.Packages);
			var details = Assert.Single(package.MessageDetailsList);
			Assert.Equal("START_SESSION", details.Message.Name);
			Assert.Equal("application", details.Message.Cateogry);
			Assert.Equal("appInitializing", details.State.Name);
			Assert.Equal("Pixel 9", package.Visit.Device.Model);
			Assert.Equal(ConnectionType.Wifi, package.Visit.Connection.ConnectionType);
		}
	}
}
