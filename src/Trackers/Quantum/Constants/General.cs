namespace DorneRen.Core.Data.Trackers.Quantum.Constants
{
    using DorneRen.Core.Data.Trackers.Quantum.Utils;

    /// <summary>
    /// General.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// The customer name.
        /// </summary>
        public static string CUSTOMER = "Northwind";

        /// <summary>
        /// Gets the domain.
        /// </summary>
        /// <value>The domain.</value>
        public static string DOMAIN
        {
            get
            {
                // A fixed value; it does not depend on Analytics.EnvironmentType the way
                // ENVIRONMENT_NAME does.
                return "portals";
            }
        }

        /// <summary>
        /// Gets the name of the environment.
        /// </summary>
        /// <value>The name of the environment.</value>
        public static string ENVIRONMENT_NAME
        {
            get
            {
                // Read on every access, so it follows any change to Analytics.EnvironmentType;
                // ToLower uses the current culture.
                return Analytics.EnvironmentType.ToString().ToLower();
            }
        }

        /// <summary>
        /// Gets the message used when no page view was set before a call.
        /// </summary>
        /// <value>The message.</value>
        public static string PAGE_VIEW_NULL
        {
            get
            {
                // SelectAction throws this text when no current page was recorded before it.
                return "pageView was not called prior to this call!";
            }
        }
    }
}
