namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Event type.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Start session.
        /// </summary>
        StartSession = 1,

        /// <summary>
        /// Login start.
        /// </summary>
        LoginStart = 2,

        /// <summary>
        /// Login stop.
        /// </summary>
        LoginStop = 3,

        /// <summary>
        /// API call.
        /// </summary>
        ApiCall = 4,

        /// <summary>
        /// Select action.
        /// </summary>
        SelectAction = 5,

        /// <summary>
        /// Page view.
        /// </summary>
        PageView = 6,

        /// <summary>
        /// Modal view.
        /// </summary>
        ModalView = 7,

        /// <summary>
        /// Modal cancel.
        /// </summary>
        ModalCancel = 9,

        /// <summary>
        /// Purchase start.
        /// </summary>
        PurchaseStart = 10,

        /// <summary>
        /// Purcahse stop.
        /// </summary>
        PurchaseStop = 11,

        /// <summary>
        /// Logout.
        /// </summary>
        Logout = 12,

        /// <summary>
        /// Searched.
        /// </summary>
        Searched = 13,

        /// <summary>
        /// Search closed.
        /// </summary>
        SearchClosed = 14,

        /// <summary>
        /// Error.
        /// </summary>
        Error = 15,

        /// <summary>
        /// Device configuration set.
        /// </summary>
        DeviceConfigSet = 16,

        /// <summary>
        /// User configuration set.
        /// </summary>
        UserConfigSet = 17,

        /// <summary>
        /// In visit OAuth refresh.
        /// </summary>
        InVisitOauthRefresh = 18,

        /// <summary>
        /// Application activity.
        /// </summary>
        ApplicationActivity = 19,

        /// <summary>
        /// User feedback.
        /// </summary>
        UserFeedback = 20,

        /// <summary>
        /// Modal close.
        /// </summary>
        ModalClose = 21,

        /// <summary>
        /// Asset deployed.
        /// </summary>
        AssetDeployed = 22,

        /// <summary>
        /// Page view performance.
        /// </summary>
        PageViewPerformance = 23,

        /// <summary>
        /// Feature start.
        /// </summary>
        FeatureStart = 24,

        /// <summary>
        /// Feature stop.
        /// </summary>
        FeatureStop = 25,

        /// <summary>
        /// Deep link start.
        /// </summary>
        DeepLinkStart = 26,

        /// <summary>
        /// Deep link stop.
        /// </summary>
        DeepLinkStop = 27
    }
}
