namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Environment type.
    /// </summary>
    public enum EnvironmentType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Development.
        /// </summary>
        Development = 1,

        /// <summary>
        /// Staging.
        /// </summary>
        Staging = 2,

        /// <summary>
        /// Production.
        /// </summary>
        Production = 3
    }
}
