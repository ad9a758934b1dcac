using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     User details
    /// </summary>
    public class User : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     User role
        /// </summary>
        [JsonProperty("role")]
        public string Role { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.User;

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
