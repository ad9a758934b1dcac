using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     UserEntry type created for a new <see cref="FirstLaunchVisitDetails" />-like model that will not be checked into
    ///     client side
    /// </summary>
    public class UserEntry : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     User entered text
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        ///     Type of entry, i.e. search
        /// </summary>
        [JsonProperty("entryType")]
        public string EntryType { get; set; }

        /// <summary>
        ///     User feedback -  1-10 scale
        /// </summary>
        [JsonProperty("feedback")]
        public string Feedback { get; set; }

        /// <summary>
        ///     User entry category
        /// </summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        ///     User string value entry
        /// </summary>
        [JsonProperty("strValue")]
        public string StringValue { get; set; }

        /// <summary>
        ///     User numeric value entry
        /// </summary>
        [JsonProperty("numeric")]
        public int? Numeric { get; set; }

        /// <summary>
        ///     State type of User Entry
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.UserEntry;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public UserEntry()
        {
        }

        /// <summary>
        /// StateType is not copied, so a clone always gets the default UserEntry type.
        /// </summary>
        public object Clone()
        {
            // Feedback is a string, so nothing here enforces the range given in its description.
            return new UserEntry
            {
                Text = Text,
                EntryType = EntryType,
                Feedback = Feedback,
                Category = Category,
                StringValue = StringValue,
                Numeric = Numeric
            };
        }

        /// <summary>
        /// Ordering uses only the state type; two entries with different text compare as equal. A
        /// non-IState argument throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return StateType.CompareTo(((IState) obj).StateType);
        }
    }
}
