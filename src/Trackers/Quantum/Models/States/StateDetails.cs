using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     State the app is in, with the state it left
    /// </summary>
    public class StateDetails : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     State name, e.g. navigating
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Time the state was entered
        /// </summary>
        [JsonProperty("entryTimestamp")]
        public DateTime? EntryTimestamp { get; set; }

        /// <summary>
        ///     State the app left
        /// </summary>
        [JsonProperty("previousState")]
        public PreviousState PreviousState { get; set; }

        /// <summary>
        ///     View on screen
        /// </summary>
        [JsonProperty("view")]
        public View View { get; set; }

        /// <summary>
        ///     Search in progress
        /// </summary>
        [JsonProperty("search")]
        public Search Search { get; set; }

        /// <summary>
        ///     Referrer of a deep link
        /// </summary>
        [JsonProperty("referrer")]
        public Referrer Referrer { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.StateDetails;

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        ///     Clones the current object; View and Search are cloned too, Referrer is shared
        /// </summary>
        public object Clone()
        {
            var clone = (StateDetails) MemberwiseClone();
            clone.View = (View) View?.Clone();
            clone.Search = (Search) Search?.Clone();
            return clone;
        }
    }
}
