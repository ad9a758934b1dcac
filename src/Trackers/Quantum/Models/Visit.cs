using System;
using Newtonsoft.Json;
using NullValueHandling = Newtonsoft.Json.NullValueHandling;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Utils;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Model class for creating an instance of a visit
    /// </summary>
    public class Visit : ModelBase
    {
        /// <summary>
        ///     Device inner class instance
        /// </summary>
        [JsonProperty("device")]
        public States.Device Device { get; set; }

        /// <summary>
        ///     First visit timestamp. No need to keep state for this variable as only needed until first succesfull send.
        /// </summary>
        [JsonProperty("visitStartupTimeMs")]
        public int VisitStartupTimeMS { get; set; }

        /// <summary>
        ///     Application details inner class instance
        /// </summary>
        [JsonProperty("applicationDetails")]
        public ApplicationDetails ApplicationDetails { get; set; }

        /// <summary>
        ///     Account details inner class instance
        /// </summary>
        [JsonProperty("account")]
        public States.Account Account { get; set; }

        /// <summary>
        ///     Login details inner class instance
        /// </summary>
        [JsonProperty("login")]
        public States.Login Login { get; set; }

        /// <summary>
        ///     Visit ID
        /// </summary>
        [JsonProperty("visitId")]
        public string VisitID { get; set; }

        /// <summary>
        /// Serialised as "previousVisitId" and written as null when not set.
        /// </summary>
        [JsonProperty("previousVisitId")]
        public string PreviousVisitID { get; set; }

        /// <summary>
        ///     Unique ID for each New App launch
        /// </summary>
        [JsonProperty("appSessionId")]
        public string AppSessionID { get; set; }

        /// <summary>
        ///     Timestamp at beginning of visit
        /// </summary>
        [JsonProperty("visitStartTimestamp")]
        public DateTime? StartTimestamp { get; set; }

        /// <summary>
        ///     Screen resolution
        /// </summary>
        [JsonProperty("screenResolution")]
        public string ScreenResolution { get; set; }

        /// <summary>
        ///     The application statistics
        /// </summary>
        [JsonProperty("applicationStatistics")]
        public ApplicationStatistics ApplicationStatistics { get; set; }

        /// <summary>
        ///     Connection details inner class instance
        /// </summary>
        [JsonProperty("connection")]
        public States.Connection Connection { get; set; }

        /// <summary>
        ///     xpUUIDs
        /// </summary>
        [JsonProperty("experimentUuids")]
        public string[] ExperimentUuids { get; set; }

        /// <summary>
        ///     Variants filter - For A/B testing
        /// </summary>
        [JsonProperty("variantUuids")]
        public string[] VariantUuids { get; set; }

        /// <summary>
        ///     First launch visit information
        /// </summary>
        [JsonProperty("analytics", NullValueHandling = NullValueHandling.Ignore)]
        public Analytics Analytics { get; set; }

        /// <summary>
        ///     User details
        /// </summary>
        [JsonProperty("user")]
        public States.User User { get; set; }

        /// <summary>
        ///     PermissionSettings details
        /// </summary>
        [JsonProperty("permissionSettings", NullValueHandling = NullValueHandling.Ignore)]
        public States.PermissionSettings PermissionSettings { get; set; }

        /// <summary>
        ///     Promotion details
        /// </summary>
        [JsonProperty("promotion")]
        public States.Promotion Promotion { get; set; }

        /// <summary>
        ///     State type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Visit;

        /// <summary>
        /// Defaults to true on every new Visit, so it must be cleared explicitly or each visit is
        /// sent as a first launch.
        /// </summary>
        [JsonProperty("firstLaunch")]
        public bool FirstLaunch { get; set; } = true;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Visit()
        {
        }

        /// <summary>
        ///     Returns the hashcode of the object
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is taken from the full JSON form, so it changes whenever any serialised
            // field changes; a Visit used as a hash key must not be mutated. Equals is not
            // overridden, so equality stays reference-based. JsonIgnore fields such as StateType
            // do not affect the hash.
            return JsonConvert.SerializeObject(this).GetHashCode();
        }

        /// <summary>
        ///     Cloning is explicitly disabled
        /// </summary>
        /// <exception cref="NotSupportedException"></exception>
        public object Clone()
        {
            // Always throws; Visit does not implement ICloneable, and callers must build a new
            // Visit instead.
            throw new NotSupportedException();
        }
    }
}
