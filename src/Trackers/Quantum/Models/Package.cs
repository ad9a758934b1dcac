using System.Collections.Generic;
using Newtonsoft.Json;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Constants;
using DorneRen.Core.Data.Trackers.Quantum.Enums;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     A model representing information sent through to IoD Pillar
    /// </summary>
    public class Package : ModelBase
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
        public Package()
        {
        }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Package(string traceId)
        {
            // TraceId is JsonIgnore, so it travels with the package in memory but never appears in
            // the sent JSON.
            TraceId = traceId;
        }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Package(Context context) : base(context)
        {
        }

        /// <summary>
        ///     Domain
        /// </summary>
        [JsonProperty("domain")]
        public string Domain { get; } = General.DOMAIN;

        /// <summary>
        ///     Customer
        /// </summary>
        [JsonProperty("customer")]
        public string Customer { get; } = General.CUSTOMER;

        /// <summary>
        ///     Visit
        /// </summary>
        [JsonProperty("visit")]
        public Visit Visit { get; set; }

        /// <summary>
        ///     Messages
        /// </summary>
        [JsonProperty("messages")]
        public List<MessageDetails> MessageDetailsList = new List<MessageDetails>();

        /// <summary>
        ///     Trace ID
        /// </summary>
        [JsonIgnore]
        public string TraceId { get; set; }

        /// <summary>
        ///     Adds a MessageDetails instance
        /// </summary>
        public void AddMessage(MessageDetails messageDetails)
        {
            // No null or duplicate check; every call appends, and the list keeps insertion order
            // in the serialised "messages" array.
            MessageDetailsList.Add(messageDetails);
        }
    }
}
