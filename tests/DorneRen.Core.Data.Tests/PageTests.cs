/*
 * The tests cover page views and events that read the current page: select actions, modals and
 * application activity. A page view keeps the page before it as the previous page, with a per-page
 * sequence number and viewing time. Later events copy the current page into their own message.
 * Dispatched packages are snapshots that later events do not change. Account details and
 * promotions go to the package's visit rather than to the message.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DorneRen.Core.Data.Trackers.Quantum.Constants;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Xunit;

namespace DorneRen.Core.Data.Tests
{
	public class PageTests
	{
		[Fact]
		public void SecondPageViewCarriesTheFirstAsPreviousPage()
		{
			var harness = new TrackerHarness();
			var first = harness.SetPage("home", new Dictionary<string, object> { { "viewDeviceType", "stb" } });
			// The sleep ensures that the previous page's view time, measured up to the next page
			// view, is at least 20 ms.
			Thread.Sleep(20);

			var package = harness.SetPage("bill", new Dictionary<string, object> { { "accountDetailsBillStatus", "paid" }, { "viewDeviceType", "tv" } });

			var view = harness.Message.State.View;
			Assert.Equal("PAGE_START", harness.Message.Message.Name);
			Assert.Equal("bill", view.CurrentPage.Name);
			// Page sequence numbers count page views from zero: "home" is 0 and "bill" is 1.
			Assert.Equal(1, view.CurrentPage.SequenceNumber);
			// The PageStatus.Complete that the harness passes appears in the render details as the
			// string "Complete".
			Assert.Equal("Complete", view.CurrentPage.RenderDetails.ViewRenderedStatus);
			Assert.Equal("home", view.PreviousePage.Name);
			Assert.Equal(0, view.PreviousePage.SequenceNumber);
			Assert.True(view.PreviousePage.PageViewTimeMS >= 20);
			Assert.Equal("paid", package.Visit.Account.AccountDetails.BillingStatus);
			Assert.Equal("tv", view.Device.DeviceType);
			// The first package still shows "stb", so the later page view's device type did not
			// change an already dispatched package.
			Assert.Equal("stb", first.MessageDetailsList[0].State.View.Device.DeviceType);
		}

		[Fact]
		public void SelectActionCarriesElementsAndSections()
		{
			var harness = new TrackerHarness();
			harness.SetPage("home");

			harness.Track(EventType.SelectAction, new Dictionary<string, object>
			{
				{ "currPageElemUiName", "Pay" }, { "currPageElemIndex", 2 }, { "currPageSecName", "bills" }, { "currPageSubsecName", "due" }
			});

			var page = harness.Message.State.View.CurrentPage;
			// Select actions use the message name "User Action", not an upper-case code like the
			// other events.
			Assert.Equal("User Action", harness.Message.Message.Name);
			// The page name is taken from the current page view, because the select action passes
			// no "currPageName".
			Assert.Equal("home", page.Name);
			Assert.Equal("Pay", page.Elements.Name);
			Assert.Equal(2, page.Elements.ElementIndex);
			Assert.Equal("bills", page.PageSection.Name);
			Assert.Equal("due", page.PageSubSection.Name);
		}

		[Fact]
		public void SelectActionBeforeAnyPageViewThrows()
		{
			var harness = new TrackerHarness();

			// With no page view yet, a select action throws a NullReferenceException carrying the
			// General.PAGE_VIEW_NULL message.
			var exception = Assert.Throws<NullReferenceException>(() => harness.Track(EventType.SelectAction));

			Assert.Equal(General.PAGE_VIEW_NULL, exception.Message);
			// Only the start-session package exists, so nothing was dispatched for the failed
			// select action.
			Assert.Single(harness.Packages);
		}

		[Fact]
		public void ModalViewSetsTheModalAndCancelAndCloseClearIt()
		{
			var harness = new TrackerHarness();
			var modal = new Dictionary<string, object> { { "modalName", "confirm" }, { "modalText", "Sure?" }, { "modalType", "dialog" } };

			harness.Track(EventType.ModalView, modal);
			Assert.Equal("MODAL_VIEW", harness.Message.Message.Name);
			Assert.Equal("confirm", harness.Message.State.View.Modal.Name);
			Assert.Equal("Sure?", harness.Message.State.View.Modal.Text);
			Assert.Equal("dialog", harness.Message.State.View.Modal.ModalType);

			// The cancel message itself already has no modal, and the same holds for close.
			harness.Track(EventType.ModalCancel);
			Assert.Null(harness.Message.State.View.Modal);

			harness.Track(EventType.ModalView, modal);
			harness.Track(EventType.ModalClose);
			Assert.Equal("MODAL_CLOSE", harness.Message.Message.Name);
			Assert.Null(harness.Message.State.View.Modal);
		}

		[Fact]
		public void ApplicationActivityCarriesElementsAndAccountDetails()
		{
			var harness = new TrackerHarness();
			harness.SetPage("home");

			var package = harness.Track(EventType.ApplicationActivity, new Dictionary<string, object>
			{
				{ "currPageElemUiName", "Autopay" }, { "accountDetailsAutoPayStatus", "on" }
			});

			Assert.Equal("APP_ACTIVITY", harness.Message.Message.Name);
			Assert.Equal("Autopay", harness.Message.State.View.CurrentPage.Elements.Name);
			// Account details from an activity event go to the visit of the package, not to the
			// page.
			Assert.Equal("on", package.Visit.Account.AccountDetails.AutoPayStatus);
		}

		[Fact]
		public void DispatchedPageDoesNotChangeWithLaterEvents()
		{
			var harness = new TrackerHarness();
			harness.SetPage("home");
			var first = harness.Track(EventType.ApplicationActivity, new Dictionary<string, object>
			{
				{ "currPageElemUiName", "Autopay" }, { "onSiteCampaignId", "C1" }
			});

			harness.Track(EventType.ApplicationActivity, new Dictionary<string, object>
			{
				{ "currPageElemUiName", "Paperless" }, { "onSiteCampaignId", "C2" }
			});

			// Elements and the on-site campaign ID in the first package still hold "Autopay" and
			// "C1" after the second activity.
			var page = first.MessageDetailsList[0].State.View.CurrentPage;
			Assert.Equal("Autopay", page.Elements.Name);
			// The "onSiteCampaignId" key lands on the page section rather than on the element.
			Assert.Equal("C1", page.PageSection.OnSiteCampaignID);
		}

		[Fact]
		public void ApplicationActivityAddsThePromotionOnlyWhenPromotionFieldsAreGiven()
		{
			var harness = new TrackerHarness();
			harness.SetPage("home");

			// "buyflowEligible" alone creates no promotion, because a promotion needs a promotion
			// field such as "promoId".
			var withoutPromotion = harness.Track(EventType.ApplicationActivity, new Dictionary<string, object> { { "buyflowEligible", true } });
			var withPromotion = harness.Track(EventType.ApplicationActivity, new Dictionary<string, object>
			{
				{ "promoId", "P1" }, { "buyflowEligible", true }
			});
			var withoutBuyFlow = harness.Track(EventType.ApplicationActivity, new Dictionary<string, object> { { "promoId", "P1" } });

			Assert.Null(withoutPromotion.Visit.Promotion);
			Assert.Equal("P1", withPromotion.Visit.Promotion.PromotionID);
			Assert.True(withPromotion.Visit.Promotion.BuyFlow.isEligible);
			// With "promoId" but no "buyflowEligible", the promotion exists and its BuyFlow is
			// null.
			Assert.Null(withoutBuyFlow.Visit.Promotion.BuyFlow);
		}
	}
}
