using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     State the app left
    /// </summary>
    public class PreviousState : ModelBase
    {
        /// <summary>
        ///     State name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Time the state was entered
        /// </summary>
        [JsonProperty("entryTimestamp")]
        public DateTime? EntryTimestamp { get; set; }

        /// <summary>
        ///     Time the state was left
        /// </summary>
        [JsonProperty("exitTimestamp")]
        public DateTime? ExitTimestamp { get; set; }
    }
}
