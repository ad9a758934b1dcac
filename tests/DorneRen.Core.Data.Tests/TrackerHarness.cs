using System.Collections.Generic;
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Stubs;
using DorneRen.Core.Data.Trackers.Quantum;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Models;

namespace DorneRen.Core.Data.Tests
{
	/// <summary>
	/// A QuantumTracker on the stub connector, as an app creates it, keeping the packages it dispatches.
	/// </summary>
	internal class TrackerHarness
	{
		public readonly StubConnector Connector;
		public readonly List<Package> Packages = new List<Package>();
		public readonly QuantumTracker Tracker;

		/// <summary>
		/// Creates the tracker on the given connector and tracks the session start, as an app does first.
		/// </summary>
		public TrackerHarness(StubConnector connector = null)
		{
			Connector = connector ?? new StubConnector();
			Tracker = new QuantumTracker(new Context(Connector));
			Tracker.Dispatched += (sender, e) => Packages.Add(e.Package);
			Track(EventType.StartSession);
		}

		public Package Last => Packages[Packages.Count - 1];

		public MessageDetails Message => Last.MessageDetailsList[0];

		public Package Track(EventType eventType, Dictionary<string, object> options = null)
		{
			Tracker.Track(new EventCase { Name = eventType.ToString(), EventType = eventType }, null, options ?? new Dictionary<string, object>());
			return Last;
		}

		public Package SetPage(string pageName, Dictionary<string, object> options = null)
		{
			options = options ?? new Dictionary<string, object>();
			options["currPageName"] = pageName;
			options["currPageAppSection"] = "main";
			Tracker.SetPage(new EventCase { Name = pageName, EventType = EventType.PageView }, null, PageStatus.Complete, options);
			return Last;
		}
	}
}
