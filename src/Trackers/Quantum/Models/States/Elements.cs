using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Element of a page
    /// </summary>
    public class Elements : ModelBase, ICloneable
    {
        /// <summary>
        ///     UI name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Standardized name
        /// </summary>
        [JsonProperty("standardizedName")]
        public string StandardizedName { get; set; }

        /// <summary>
        ///     Element type
        /// </summary>
        [JsonProperty("elementType")]
        public string ElementType { get; set; }

        /// <summary>
        ///     String value
        /// </summary>
        [JsonProperty("elementStringValue")]
        public string ElementStringValue { get; set; }

        /// <summary>
        ///     URL
        /// </summary>
        [JsonProperty("elementUrl")]
        public string ElementUrl { get; set; }

        /// <summary>
        ///     Number of items
        /// </summary>
        [JsonProperty("numberOfItems")]
        public int? NumberOfItems { get; set; }

        /// <summary>
        ///     Integer value
        /// </summary>
        [JsonProperty("elementIntValue")]
        public int? ElementIntValue { get; set; }

        /// <summary>
        ///     Index
        /// </summary>
        [JsonProperty("elementIndex")]
        public int? ElementIndex { get; set; }

        /// <summary>
        ///     Selected options
        /// </summary>
        [JsonProperty("selectedOptions")]
        public string[] SelectedOptions { get; set; }

        /// <summary>
        ///     Clones the current object
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
