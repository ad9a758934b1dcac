/*
 * These tests send the user and device config events through a fresh TrackerHarness and check that
 * their options land in the visit of the returned package.
 */
using System.Collections.Generic;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class ConfigSetTests
	{
		[Fact]
		public void UserConfigSetsTheAccountAccessibilityAndUserRole()
		{
			var harness = new TrackerHarness();

			var package = harness.Track(EventType.UserConfigSet, new Dictionary<string, object>
			{
				{ "accountNumber", "42" }, { "accountTimeZone", "UTC" }, { "accessibilityMode", true }, { "userRole", "owner" }
			});

			Assert.Equal("USER_CONFIG_SET", harness.Message.Message.Name);
			// The user config event reports the appInitialized state.
			Assert.Equal("appInitialized", harness.Message.State.Name);
			Assert.Equal("42", package.Visit.Account.AccountNumber);
			Assert.Equal("UTC", package.Visit.Account.TimeZone);
			// The accessibilityMode option sets a feature flag on the account.
			Assert.True(package.Visit.Account.AccountFeatures.AccessibilityMode);
			Assert.Equal("owner", package.Visit.User.Role);
		}

		[Fact]
		public void DeviceConfigSetsTheExperimentAndVariantIds()
		{
			var harness = new TrackerHarness();

			var package = harness.Track(EventType.DeviceConfigSet, new Dictionary<string, object>
			{
				{ "experimentUuids", new[] { "x1" } }, { "variantUuids", new[] { "v1", "v2" } }
			});

			Assert.Equal("DEVICE_CONFIG_SET", harness.Message.Message.Name);
			// xUnit compares the arrays by their elements, so both content and order must match
			// the options passed.
			Assert.Equal(new[] { "x1" }, package.Visit.ExperimentUuids);
			Assert.Equal(new[] { "v1", "v2" }, package.Visit.VariantUuids);
		}
	}
}
