namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Login status.
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// Unknonw
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Login start.
        /// </summary>
        Start = 1,

        /// <summary>
        /// Login stop
        /// </summary>
        Stop = 2,

        /// <summary>
        /// InVisit auth.
        /// </summary>
        InVisitAuth = 3,

        /// <summary>
        /// Logout
        /// </summary>
        Logout = 4
    }
}
