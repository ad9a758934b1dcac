/*
 * Each test drives a tracker through the harness, which has already dispatched a start-session
 * package, and reads the first message of the last dispatched package. The tests check that
 * API-call and error option keys land in the message's application fields, that SendError builds
 * an error message directly from a code and text, and that an error whose extras have the wrong
 * type throws and leaves the stored state usable.
 */
using System;
using System.Collections.Generic;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class ErrorTests
	{
		[Fact]
		public void ApiCallCarriesTheApiOptions()
		{
			var harness = new TrackerHarness();

			// The "appApi…" keys fill Application.Api, and "opSuccess" fills Operation.Success on
			// the same message.
			harness.Track(EventType.ApiCall, new Dictionary<string, object>
			{
				{ "appApiName", "getBill" }, { "appApiHost", "api.example" }, { "appApiResponseCode", "200" },
				{ "appApiResponseTimeMs", 120 }, { "appApiRetryCnt", 2 }, { "opSuccess", true }
			});

			var details = harness.Message;
			Assert.Equal("API_CALL", details.Message.Name);
			Assert.Equal("api", details.Message.Cateogry);
			Assert.Equal("getBill", details.Application.Api.ApiName);
			Assert.Equal("api.example", details.Application.Api.Host);
			Assert.Equal("200", details.Application.Api.ResponseCode);
			Assert.Equal(120, details.Application.Api.ResponseTimeMs);
			Assert.Equal(2, details.Application.Api.RetryCount);
			Assert.True(details.Operation.Success);
		}

		[Fact]
		public void TrackedErrorAndSendErrorCarryCodeAndMessage()
		{
			var harness = new TrackerHarness();
			var extras = new Dictionary<string, string> { { "field", "amount" } };

			harness.Track(EventType.Error, new Dictionary<string, object>
			{
				{ "appErrorCode", "E1" }, { "appErrorMessage", "bad input" }, { "appErrorExtras", extras }
			});
			Assert.Equal("ERROR", harness.Message.Message.Name);
			Assert.Equal("E1", harness.Message.Application.Error.ErrorCode);
			Assert.Equal("bad input", harness.Message.Application.Error.ErrorMessage);
			// Assert.Same requires the exact dictionary instance that was passed in, so the
			// tracker stores the extras without copying them.
			Assert.Same(extras, harness.Message.Application.Error.ErrorExtras);

			// SendError needs no option dictionary and produces the same ERROR message name, with
			// "error" as the event case ID.
			harness.Tracker.SendError("E2", "no network");
			Assert.Equal("ERROR", harness.Message.Message.Name);
			Assert.Equal("error", harness.Message.Message.EventCaseID);
			Assert.Equal("E2", harness.Message.Application.Error.ErrorCode);
			Assert.Equal("no network", harness.Message.Application.Error.ErrorMessage);
		}

		[Fact]
		public void ErrorExtrasOfAnotherTypeThrowAndKeepTheStoredState()
		{
			var harness = new TrackerHarness();
			// The entry timestamp of the page's state is captured so the test can later check that
			// this state survived the failed event.
			var entered = harness.SetPage("home").MessageDetailsList[0].State.EntryTimestamp;

			// Extras typed as Dictionary<string, object> instead of Dictionary<string, string>
			// fail with a plain Exception, which Assert.Throws matches exactly.
			Assert.Throws<Exception>(() => harness.Track(EventType.Error, new Dictionary<string, object>
			{
				{ "appErrorExtras", new Dictionary<string, object> { { "field", 1 } } }
			}));

			harness.Track(EventType.UserFeedback);
			// Three packages are expected: start session, page view and feedback. The failed error
			// event dispatched nothing.
			Assert.Equal(3, harness.Packages.Count);
			// The feedback message's previous state is still the page view's state, so the failed
			// event did not replace it.
			Assert.Equal(entered, harness.Message.State.PreviousState.EntryTimestamp);
		}
	}
}
