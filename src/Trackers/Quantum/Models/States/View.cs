using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     View on screen: current and previous page, modal and device
    /// </summary>
    public class View : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Current page
        /// </summary>
        [JsonProperty("currentPage")]
        public Page CurrentPage { get; set; }

        /// <summary>
        ///     Previous page
        /// </summary>
        [JsonProperty("previousPage")]
        public Page PreviousePage { get; set; }

        /// <summary>
        ///     Modal on screen
        /// </summary>
        [JsonProperty("modal")]
        public Modal Modal { get; set; }

        /// <summary>
        ///     Device shown in the view
        /// </summary>
        [JsonProperty("device")]
        public ViewDevice Device { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.View;

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        ///     Clones the current object; both pages and the device are cloned too
        /// </summary>
        public object Clone()
        {
            var clone = (View) MemberwiseClone();
            clone.CurrentPage = (Page) CurrentPage?.Clone();
            clone.PreviousePage = (Page) PreviousePage?.Clone();
            clone.Device = (ViewDevice) Device?.Clone();
            return clone;
        }
    }
}
