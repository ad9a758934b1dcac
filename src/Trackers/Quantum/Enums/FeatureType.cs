namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Feature type that will identifiy whether or not it's a start or stop event
    /// </summary>
    public enum FeatureType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates that this is the start of a feature
        /// </summary>
        Start = 1,

        /// <summary>
        /// Indicates that this is the stop of a feature
        /// </summary>
        Stop = 2
    }
}
