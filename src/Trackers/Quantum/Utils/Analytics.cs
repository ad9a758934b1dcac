namespace DorneRen.Core.Data.Trackers.Quantum.Utils
{
    using DorneRen.Core.Data.Trackers.Quantum.Enums;

    /// <summary>
    /// Analytics settings shared by the whole library.
    /// </summary>
    public class Analytics
    {
        /// <summary>
        /// Gets the version of this library.
        /// </summary>
        /// <value>The version.</value>
        public static string Version { get; } = typeof(Analytics).Assembly.GetName().Version.ToString();

        /// <summary>
        /// Gets or sets the environment the app runs in.
        /// </summary>
        /// <value>The environment type.</value>
        public static EnvironmentType EnvironmentType { get; set; }
    }
}
