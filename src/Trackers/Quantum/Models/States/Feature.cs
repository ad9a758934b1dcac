using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Feature flow in progress
    /// </summary>
    public class Feature : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Feature name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Feature type
        /// </summary>
        [JsonProperty("featureType")]
        public string FeatureType { get; set; }

        /// <summary>
        ///     Step name
        /// </summary>
        [JsonProperty("featureStepName")]
        public string FeatureStepName { get; set; }

        /// <summary>
        ///     Transaction ID
        /// </summary>
        [JsonProperty("transactionId")]
        public string TransactionID { get; set; }

        /// <summary>
        ///     User feedback
        /// </summary>
        [JsonProperty("userFeedback")]
        public string UserFeedback { get; set; }

        /// <summary>
        ///     User category
        /// </summary>
        [JsonProperty("userCategory")]
        public string UserCategory { get; set; }

        /// <summary>
        ///     Number of steps
        /// </summary>
        [JsonProperty("numberOfSteps")]
        public int? NumberOfSteps { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Feature;

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        ///     Clones the current object
        /// </summary>
        public object Clone() => MemberwiseClone();

        /// <summary>
        ///     True when name, type and step name are all null
        /// </summary>
        public bool IsEmpty() => Name == null && FeatureType == null && FeatureStepName == null;
    }
}
