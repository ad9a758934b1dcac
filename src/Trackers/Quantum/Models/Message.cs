using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Message of an event
    /// </summary>
    public class Message : ModelBase
    {
        /// <summary>
        ///     Event name, e.g. PAGE_START
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Who triggered the event: user or application
        /// </summary>
        [JsonProperty("triggeredBy")]
        public string TriggeredBy { get; set; }

        /// <summary>
        ///     Category, e.g. navigation
        /// </summary>
        [JsonProperty("category")]
        public string Cateogry { get; set; }

        /// <summary>
        ///     Name of the event case
        /// </summary>
        [JsonProperty("eventCaseId")]
        public string EventCaseID { get; set; }

        /// <summary>
        ///     Context of the message
        /// </summary>
        [JsonProperty("context")]
        public string Context { get; set; }

        /// <summary>
        ///     Feature in progress
        /// </summary>
        [JsonProperty("feature")]
        public Feature Feature { get; set; }

        /// <summary>
        ///     Time of the event
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        ///     Event number within the visit
        /// </summary>
        [JsonProperty("sequenceNumber")]
        public int SequenceNumber { get; set; }

        /// <summary>
        ///     Time in ms since the last event
        /// </summary>
        [JsonProperty("timeSinceLastEventMs")]
        public int TimeSinceLastEventMs { get; set; }
    }
}
