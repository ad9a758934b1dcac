using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Inner class for account features sent for first launch visit
    /// </summary>
    /// <remarks>
    ///     Implements IState, CompareTo() and Clone()
    /// </remarks>
    public class AccountFeatures : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        /// Accessibility setting for account
        /// </summary>
        [JsonProperty("accessibility")]
        public bool? AccessibilityMode { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.AccountFeatures;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public AccountFeatures()
        {
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        /// Clones the current object
        /// </summary>
        public object Clone() => new AccountFeatures
        {
            AccessibilityMode = AccessibilityMode
        };
    }
}
