using System;
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	/// <summary>
	/// The numbering has gaps. ModalCancel is set to 9, so 8 is skipped, and PurchaseStart through
	/// DeepLinkStop continue as 10 to 27. AssetDisplayed jumps to 79, ApplicationPerformance
	/// follows at 80, and PushNotification is 89. Reordering members before an explicit value
	/// changes the numbers of those in between. Descriptions are the wire-style names and can
	/// differ from member names: SelectAction maps to "User Action", PageView to "PAGE_START", and
	/// InVisitOauthRefresh to "INVISIT_OATH_REFRESH".
	/// </summary>
	public enum EventType
	{
		/// <summary>
		/// Unknown.
		/// </summary>
		[Description("Unknown")]
		Unknown,
		/// <summary>
		/// Session start.
		/// </summary>
		[Description("START_SESSION")]
		StartSession,
		/// <summary>
		/// Login start.
		/// </summary>
		[Description("LOGIN_START")]
		LoginStart,
		/// <summary>
		/// Login stop.
		/// </summary>
		[Description("LOGIN_STOP")]
		LoginStop,
		/// <summary>
		/// API Call.
		/// </summary>
		[Description("API_CALL")]
		ApiCall,
		/// <summary>
		/// Menu action.
		/// </summary>
		[Description("User Action")]
		SelectAction,
		/// <summary>
		/// Page view.
		/// </summary>
		[Description("PAGE_START")]
		PageView,
		/// <summary>
		/// Modal view.
		/// </summary>
		[Description("MODAL_VIEW")]
		ModalView,
		/// <summary>
		/// Modal cancel.
		/// </summary>
		[Description("MODAL_CANCEL")]
		ModalCancel = 9,
		/// <summary>
		/// Transaction start.
		/// </summary>
		[Description("PURCHASE_START")]
		PurchaseStart,
		/// <summary>
		/// Transaction stop.
		/// </summary>
		[Description("PURCHASE_STOP")]
		PurchaseStop,
		/// <summary>
		/// Logout notice.
		/// </summary>
		[Description("LOGOUT")]
		Logout,
		/// <summary>
		/// Searched.
		/// </summary>
		[Description("SEARCHED")]
		Searched,
		/// <summary>
		/// Search closed.
		/// </summary>
		[Description("SEARCH_CLOSED")]
		SearchClosed,
		/// <summary>
		/// Error.
		/// </summary>
		[Description("ERROR")]
		Error,
		/// <summary>
		/// Device configuration set.
		/// </summary>
		[Description("DEVICE_CONFIG_SET")]
		DeviceConfigSet,
		/// <summary>
		/// User configuration set.
		/// </summary>
		[Description("USER_CONFIG_SET")]
		UserConfigSet,
		/// <summary>
		/// OAuth refresh.
		/// </summary>
		[Description("INVISIT_OATH_REFRESH")]
		InVisitOauthRefresh,
		/// <summary>
		/// Application activity.
		/// </summary>
		[Description("APP_ACTIVITY")]
		ApplicationActivity,
		/// <summary>
		/// User feedback.
		/// </summary>
		[Description("USER_FEEDBACK")]
		UserFeedback,
		/// <summary>
		/// Modal close.
		/// </summary>
		[Description("MODAL_CLOSE")]
		ModalClose,
		/// <summary>
		/// Asset deployed.
		/// </summary>
		[Description("ASSET_DEPLOYED")]
		AssetDeployed,
		/// <summary>
		/// Page view performance.
		/// </summary>
		[Description("PAGE_VIEW_PERFORMANCE")]
		PageViewPerformance,
		/// <summary>
		/// Feature start.
		/// </summary>
		[Description("FEATURE_START")]
		FeatureStart,
		/// <summary>
		/// Feature stop.
		/// </summary>
		[Description("FEATURE_STOP")]
		FeatureStop,
		/// <summary>
		/// Deep link start.
		/// </summary>
		[Description("DEEP_LINK_START")]
		DeepLinkStart,
		/// <summary>
		/// Deep link stop.
		/// </summary>
		[Description("DEEP_LINK_STOP")]
		DeepLinkStop,
		/// <summary>
		/// Asset displayed.
		/// </summary>
		[Description("ASSET_DISPLAYED")]
		AssetDisplayed = 79,
		/// <summary>
		/// Application performance.
		/// </summary>
		[Description("APP_PERFORMANCE")]
		ApplicationPerformance,
		/// <summary>
		/// Push notification.
		/// </summary>
		[Description("PUSH_NOTIFICATION")]
		PushNotification = 89,
	}
}
