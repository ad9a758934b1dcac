using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Search in progress
    /// </summary>
    public class Search : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Search ID
        /// </summary>
        [JsonProperty("searchId")]
        public string SearchID { get; set; }

        /// <summary>
        ///     Query ID
        /// </summary>
        [JsonProperty("queryId")]
        public string QueryID { get; set; }

        /// <summary>
        ///     Search text
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        ///     Search type
        /// </summary>
        [JsonProperty("searchType")]
        public string SearchType { get; set; }

        /// <summary>
        ///     Time in ms to the results
        /// </summary>
        [JsonProperty("resultsMs")]
        public int? ResultsMs { get; set; }

        /// <summary>
        ///     Number of results
        /// </summary>
        [JsonProperty("searchResultCount")]
        public int? SearchResultCount { get; set; }

        /// <summary>
        ///     Results
        /// </summary>
        [JsonProperty("searchResults")]
        public SearchResult[] SearchResults { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Search;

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
