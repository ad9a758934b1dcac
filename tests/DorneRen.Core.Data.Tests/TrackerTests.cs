/*
 * The tests check tracker setup and life cycle through the harness. The session start reads the
 * connector's device and connection into the visit. Event types with no handler, and any event
 * after Dispose, dispatch nothing. A connection change reported by the connector appears in the
 * next package while earlier packages keep their value.
 */
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Stubs;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class TrackerTests
	{
		[Fact]
		public void StartSessionDispatchesOnePackageWithTheDeviceAndConnection()
		{
			// The stub connector supplies the device model and connection type that the session
			// start copies into the visit.
			var connector = new StubConnector
			{
				Device = new StubDevice { Model = "Pixel 9" },
				Connectivity = new StubConnectivity { ConnectionType = ConnectionType.Wifi }
			};

			var harness = new TrackerHarness(connector);

			// The harness constructor tracks the start session, so exactly one package with one
			// message exists before any test step.
			var package = Assert.Single(harness.Packages);
			var details = Assert.Single(package.MessageDetailsList);
			Assert.Equal("START_SESSION", details.Message.Name);
			Assert.Equal("application", details.Message.Cateogry);
			Assert.Equal("appInitializing", details.State.Name);
			Assert.Equal("Pixel 9", package.Visit.Device.Model);
			Assert.Equal(ConnectionType.Wifi, package.Visit.Connection.ConnectionType);
		}

		[Fact]
		public void EventTypeWithoutHandlerAndDisposedTrackerDispatchNothing()
		{
			var harness = new TrackerHarness();

			// PurchaseStart has no handler, so no package is added.
			harness.Track(EventType.PurchaseStart);
			Assert.Single(harness.Packages);

			harness.Tracker.Dispose();
			harness.Track(EventType.ApiCall);
			Assert.Single(harness.Packages);
		}

		[Fact]
		public void NetworkChangeReachesTheConnectionOfTheNextVisit()
		{
			var harness = new TrackerHarness();

			((StubConnectivity)harness.Connector.Connectivity).ChangeConnection(ConnectionType.Cellular);
			// This is the first package after the switch to cellular, and it shows the new
			// connection type.
			var package = harness.Track(EventType.ApiCall);

			Assert.Equal(ConnectionType.Cellular, package.Visit.Connection.ConnectionType);
			// The start-session package still reports Unknown, so the change did not alter a
			// package already dispatched.
			Assert.Equal(ConnectionType.Unknown, harness.Packages[0].Visit.Connection.ConnectionType);
			// The API call, the second event tracked, is expected to carry message sequence number
			// 2.
			Assert.Equal(2, harness.Message.Message.SequenceNumber);
		}
	}
}
