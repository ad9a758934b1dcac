namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Deep link type that identifies whether it's a start or stop event.
    /// </summary>
    public enum DeepLinkType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Start of a deep link.
        /// </summary>
        Start = 1,

        /// <summary>
        /// Stop of a deep link.
        /// </summary>
        Stop = 2
    }
}
