namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// State type.
    /// </summary>
    public enum StateType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Login.
        /// </summary>
        Login = 1,

        /// <summary>
        /// Entry timestamp.
        /// </summary>
        EntryTimestamp = 2,

        /// <summary>
        /// Identifiers.
        /// </summary>
        Identifiers = 3,

        /// <summary>
        /// Name.
        /// </summary>
        Name = 4,

        /// <summary>
        /// Previous state.
        /// </summary>
        PreviouseState = 5,

        /// <summary>
        /// Search.
        /// </summary>
        Search = 6,

        /// <summary>
        /// View.
        /// </summary>
        View = 7,

        /// <summary>
        /// Page.
        /// </summary>
        Page = 8,

        /// <summary>
        /// Navigation.
        /// </summary>
        Navigation = 9,

        /// <summary>
        /// Settings.
        /// </summary>
        Settings = 10,

        /// <summary>
        /// Elements.
        /// </summary>
        Elements = 11,

        /// <summary>
        /// Details.
        /// </summary>
        Details = 12,

        /// <summary>
        /// State details.
        /// </summary>
        StateDetails = 13,

        /// <summary>
        /// Render details.
        /// </summary>
        RenderDetails = 14,

        /// <summary>
        /// Modal.
        /// </summary>
        Modal = 15,

        /// <summary>
        /// Operatin.
        /// </summary>
        Operation = 16,

        /// <summary>
        /// Application.
        /// </summary>
        Application = 17,

        /// <summary>
        /// Visit.
        /// </summary>
        Visit = 18,

        /// <summary>
        /// Device.
        /// </summary>
        Device = 19,

        /// <summary>
        /// Application detail.
        /// </summary>
        ApplicationDetails = 20,

        /// <summary>
        /// Environment.
        /// </summary>
        Environment = 21,

        /// <summary>
        /// API.
        /// </summary>
        Api = 22,

        /// <summary>
        /// Visit ID.
        /// </summary>
        VisitID = 23,

        /// <summary>
        /// Visit details.
        /// </summary>
        VisitDetails = 24,

        /// <summary>
        /// Connection.
        /// </summary>
        Connection = 25,

        /// <summary>
        /// Page details.
        /// </summary>
        PageDetails = 26,

        /// <summary>
        /// Error State Tracking.
        /// </summary>
        Error = 27,

        /// <summary>
        /// Account.
        /// </summary>
        Account = 28,

        /// <summary>
        /// User entry.
        /// </summary>
        UserEntry = 29,

        /// <summary>
        /// Transition.
        /// </summary>
        Transition = 30,

        /// <summary>
        /// Page billing.
        /// </summary>
        PageBilling = 31,

        /// <summary>
        /// Account details.
        /// </summary>
        AccountDetails = 32,

        /// <summary>
        /// User.
        /// </summary>
        User = 33,

        /// <summary>
        /// Permission settings.
        /// </summary>
        PermissionSettings = 34,

        /// <summary>
        /// Feature.
        /// </summary>
        Feature = 35,

        /// <summary>
        /// Referrer.
        /// </summary>
        Referrer = 36,

        /// <summary>
        /// Promotion.
        /// </summary>
        Promotion = 37,

        /// <summary>
        /// Account features.
        /// </summary>
        AccountFeatures = 38,

        /// <summary>
        /// View device.
        /// </summary>
        ViewDevice = 39,

        /// <summary>
        /// Operation device.
        /// </summary>
        OperationDevice = 40,

        /// <summary>
        /// BuyFlow Details.
        /// </summary>
        BuyFlow = 41
    }
}
