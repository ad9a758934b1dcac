using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Model for representing sections to support search/browse navigation lists
    /// </summary>
    public class Section : ModelBase
    {
        /// <summary>
        ///     Required: Section name. e.g. "High Defintion", "HBO"
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Optional: Section index. e.g. 1, 2 or 3
        /// </summary>
        [JsonProperty("index")]
        public int? Index { get; set; }

        /// <summary>
        ///     Optional: Number of items in the section. e.g 4, 54 or 100
        /// </summary>
        [JsonProperty("numberOfItems")]
        public int? NumberOfItems { get; set; }

        /// <summary>
        ///     Optional: Teaser, List, Grid
        /// </summary>
        [JsonProperty("displayType")]
        public string DisplayType { get; set; }

        /// <summary>
        ///     Optional: Campaign ID to support on-site promotion tracking
        /// </summary>
        [JsonProperty("onSiteCampaignId")]
        public string OnSiteCampaignID { get; set; }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Section()
        {
        }

        /// <summary>
        ///     Clones the object, and returns its clone
        /// </summary>
        public object Clone()
        {
            // Section declares Clone but not ICloneable, so it is reached only through a Section
            // reference. Every field is a string or nullable int, so this copy shares no mutable
            // state.
            return new Section
            {
                Name = Name,
                Index = Index,
                NumberOfItems = NumberOfItems,
                DisplayType = DisplayType,
                OnSiteCampaignID = OnSiteCampaignID
            };
        }
    }
}
