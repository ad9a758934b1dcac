/*
 * These tests drive a TrackerHarness through login events and check both the package each Track
 * call returns and the message the harness exposes afterwards. Each test builds its own harness,
 * so state carries over from one Track call to the next only within a test.
 */
using System;
using System.Collections.Generic;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class AuthenticationTests
	{
		[Fact]
		public void LoginStartStopAndLogout()
		{
			var harness = new TrackerHarness();

			harness.Track(EventType.LoginStart, new Dictionary<string, object> { { "opUserText", "jane" }, { "userName", "email" } });
			Assert.Equal("LOGIN_START", harness.Message.Message.Name);
			Assert.Equal("authenticating", harness.Message.State.Name);
			Assert.Equal("jane", harness.Message.Operation.UserEntry.Text);
			Assert.Equal("email", harness.Message.Operation.UserEntry.EntryType);

			// A stop with opSuccess false counts one failed attempt and leaves the user logged
			// out.
			var failed = harness.Track(EventType.LoginStop, new Dictionary<string, object> { { "opSuccess", false } });
			Assert.Equal(1, failed.Visit.Login.FailedAttempts);
			Assert.False(failed.Visit.Login.LoggedIn);

			var succeeded = harness.Track(EventType.LoginStop, new Dictionary<string, object>
			{
				{ "opSuccess", true }, { "accountNumber", "42" }, { "userRole", "admin" }
			});
			// A later successful stop resets the failed count to zero and applies the account
			// number and user role passed as options.
			Assert.Equal(0, succeeded.Visit.Login.FailedAttempts);
			Assert.True(succeeded.Visit.Login.LoggedIn);
			Assert.Equal("42", succeeded.Visit.Account.AccountNumber);
			Assert.Equal("admin", succeeded.Visit.User.Role);
			Assert.Equal("application", harness.Message.Message.TriggeredBy);
			Assert.True(harness.Message.Operation.Success);

			harness.Track(EventType.Logout);
			// After Logout, the next event of any type carries no Login in its visit.
			Assert.Null(harness.Track(EventType.ApiCall).Visit.Login);

			harness.Track(EventType.LoginStart);
			// A stop without an opSuccess option leaves LoggedIn false and Operation.Success null.
			var unreported = harness.Track(EventType.LoginStop);
			Assert.False(unreported.Visit.Login.LoggedIn);
			Assert.Null(harness.Message.Operation.Success);
		}

		[Fact]
		public void InVisitOauthRefreshSetsTheExpiration()
		{
			var harness = new TrackerHarness();
			var expiration = new DateTime(2027, 1, 2, 3, 4, 5);
			harness.Track(EventType.LoginStart);
			harness.Track(EventType.LoginStop, new Dictionary<string, object> { { "opSuccess", true } });

			// The loginCompletedTs option, given after a successful login, becomes the OAuth
			// expiration timestamp of the visit.
			var package = harness.Track(EventType.InVisitOauthRefresh, new Dictionary<string, object> { { "loginCompletedTs", expiration } });

			Assert.Equal("INVISIT_OATH_REFRESH", harness.Message.Message.Name);
			Assert.Equal(expiration, package.Visit.Login.OAuthExpirationTimestamp);
		}
	}
}
