using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Identifiers and start of the visit
    /// </summary>
    public class VisitDetails : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Visit ID
        /// </summary>
        [JsonProperty("visitId")]
        public string VisitID { get; set; }

        /// <summary>
        ///     Previous visit ID
        /// </summary>
        [JsonProperty("previousVisitId")]
        public string PreviousVisitID { get; set; }

        /// <summary>
        ///     Unique ID for each app launch
        /// </summary>
        [JsonProperty("appSessionId")]
        public string AppSessionID { get; set; }

        /// <summary>
        ///     Experiment IDs
        /// </summary>
        [JsonProperty("experimentUuids")]
        public string[] ExperimentUuids { get; set; }

        /// <summary>
        ///     Variant IDs
        /// </summary>
        [JsonProperty("variantUuids")]
        public string[] VariantUuids { get; set; }

        /// <summary>
        ///     Timestamp at beginning of visit
        /// </summary>
        [JsonProperty("visitStartTimestamp")]
        public DateTime? StartTimestamp { get; set; }

        /// <summary>
        ///     Whether this is the first launch
        /// </summary>
        [JsonProperty("firstLaunch")]
        public bool FirstLaunch { get; set; } = true;

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.VisitDetails;

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        ///     Clones the current object
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
