namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Config set type.
    /// </summary>
    public enum ConfigSetType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// User.
        /// </summary>
        User = 1,

        /// <summary>
        /// Device.
        /// </summary>
        Device = 2
    }
}
