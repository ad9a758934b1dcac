using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     SearchResults type that also includesnonstandard facets.
    ///     This is a class because C#7 is not supported by the consuming application code
    /// </summary>
    public class SearchResult
    {
        /// <summary>
        ///     Unique identifier for item
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        ///     Type of id used in id field. Supported types: MS_ID, PROGRAM_ID
        /// </summary>
        [JsonProperty("idType")]
        public string IDType { get; set; }

        /// <summary>
        ///     Type category
        /// </summary>
        [JsonProperty("facet")]
        public string Facet { get; set; }

        /// <summary>
        ///     URL for item
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        ///     Name of the item
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public SearchResult()
        {
        }

        /// <summary>
        ///     Converts a Dictionary array to an array of <see cref="SearchResult" />s
        /// </summary>
        public static SearchResult[] LoadFromDictionaries(Dictionary<string, object>[] dictionaries)
        {
            // A null input gives null rather than an empty array, so callers must check for both.
            if (dictionaries == null) return null;

            var searchResults = new List<SearchResult>();
            SearchResult searchResult;
            // A null dictionary element throws NullReferenceException on ContainsKey.
            foreach (var dictionary in dictionaries)
            {
                // Missing keys give null fields; a present key whose value is not a string throws
                // InvalidCastException, and a null value stays null.
                searchResult = new SearchResult
                {
                    ID = dictionary.ContainsKey("id") ? (string) dictionary["id"] : null,
                    IDType = dictionary.ContainsKey("idType") ? (string) dictionary["idType"] : null,
                    Facet = dictionary.ContainsKey("facet") ? (string) dictionary["facet"] : null,
                    Url = dictionary.ContainsKey("url") ? (string) dictionary["url"] : null,
                    Name = dictionary.ContainsKey("name") ? (string) dictionary["name"] : null
                };
                searchResults.Add(searchResult);
            }
            // Output keeps the input order with one result per dictionary; an empty input gives an
            // empty array.
            return searchResults.ToArray();
        }
    }
}
