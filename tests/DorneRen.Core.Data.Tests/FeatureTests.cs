/*
 * The tests check how feature, feedback and deep-link events set message and state fields. They
 * also check how long those fields last over later events. A feature's name and the user feedback
 * it collected stay on every message until the feature stops. A deep link's referrer stays in the
 * state until the deep link stops. Neither a stop nor a success flag is carried over into the next
 * cycle.
 */
using System.Collections.Generic;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class FeatureTests
	{
		[Fact]
		public void FeedbackCarriesTheUserEntry()
		{
			var harness = new TrackerHarness();

			// The "opUser…" keys map to Operation.UserEntry as Feedback, Category and Text.
			harness.Track(EventType.UserFeedback, new Dictionary<string, object>
			{
				{ "opUserFeedback", "9" }, { "opUserCat", "billing" }, { "opUserText", "quick" }
			});

			Assert.Equal("USER_FEEDBACK", harness.Message.Message.Name);
			Assert.Equal("9", harness.Message.Operation.UserEntry.Feedback);
			Assert.Equal("billing", harness.Message.Operation.UserEntry.Category);
			Assert.Equal("quick", harness.Message.Operation.UserEntry.Text);
		}

		[Fact]
		public void FeatureStartCarriesFeedbackUntilStop()
		{
			var harness = new TrackerHarness();
			harness.SetPage("home");

			var started = harness.Track(EventType.FeatureStart, new Dictionary<string, object> { { "msgFeatureName", "pay" } });
			Assert.Equal("FEATURE_START", harness.Message.Message.Name);
			Assert.Equal("pay", harness.Message.Message.Feature.Name);
			// The transaction ID is built from the visit ID of the same package followed by " | ",
			// so it ties the feature to its visit.
			Assert.StartsWith(started.Visit.VisitID + " | ", harness.Message.Message.Feature.TransactionID);

			// Feedback given while the feature is open is kept on the following
			// ApplicationActivity message, which passes no options of its own.
			harness.Track(EventType.SelectAction, new Dictionary<string, object> { { "msgFeatureName", "pay" }, { "opUserFeedback", "great" } });
			Assert.Equal("great", harness.Message.Operation.UserEntry.Feedback);
			harness.Track(EventType.ApplicationActivity);
			Assert.Equal("great", harness.Message.Operation.UserEntry.Feedback);

			// The stop message itself still carries the feature. Only later events lose it.
			harness.Track(EventType.FeatureStop, new Dictionary<string, object> { { "msgFeatureName", "pay" }, { "opSuccess", true } });
			Assert.Equal("FEATURE_STOP", harness.Message.Message.Name);
			Assert.Equal("pay", harness.Message.Message.Feature.Name);

			// After the stop, both the feature and the user entry collected during it are gone
			// from the next message.
			harness.Track(EventType.ApplicationActivity);
			Assert.Null(harness.Message.Message.Feature);
			Assert.Null(harness.Message.Operation.UserEntry);

			harness.Track(EventType.FeatureStart, new Dictionary<string, object> { { "msgFeatureName", "pay" } });
			// This stop passes no "opSuccess", and Success is null. The true value from the
			// earlier stop is not reused.
			harness.Track(EventType.FeatureStop, new Dictionary<string, object> { { "msgFeatureName", "pay" } });
			Assert.Equal("FEATURE_STOP", harness.Message.Message.Name);
			Assert.Null(harness.Message.Operation.Success);
		}

		[Fact]
		public void DeepLinkStartPutsTheReferrerInTheStateUntilStop()
		{
			var harness = new TrackerHarness();

			harness.Track(EventType.DeepLinkStart, new Dictionary<string, object> { { "instanceLink", "app://bill" }, { "instanceLocation", "email" } });
			Assert.Equal("DEEP_LINK_START", harness.Message.Message.Name);
			Assert.Equal("app://bill", harness.Message.State.Referrer.InstanceLink);
			Assert.Equal("email", harness.Message.State.Referrer.Instancelocation);

			// The referrer set by the deep-link start is still present on an unrelated feedback
			// event.
			harness.Track(EventType.UserFeedback);
			Assert.Equal("app://bill", harness.Message.State.Referrer.InstanceLink);

			harness.Track(EventType.DeepLinkStop, new Dictionary<string, object> { { "opSuccess", true } });
			// The stop clears the referrer, so the feedback event after it has none.
			harness.Track(EventType.UserFeedback);
			Assert.Null(harness.Message.State.Referrer);

			// A second stop with no deep link open still dispatches a DEEP_LINK_STOP, and Success
			// stays null.
			harness.Track(EventType.DeepLinkStop);
			Assert.Equal("DEEP_LINK_STOP", harness.Message.Message.Name);
			Assert.Null(harness.Message.Operation.Success);
		}
	}
}
