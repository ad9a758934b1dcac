using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Value type created for a new <see cref="FirstLaunchVisitDetails" />-like model that will not be checked into
    ///     client side
    /// </summary>
    public class OperationThirdParty : ModelBase
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
        public OperationThirdParty()
        {
        }

        /// <summary>
        ///     Overloaded Constructor
        /// </summary>
        public OperationThirdParty(string requesterID, string sessionID)
        {
            // No validation; either identifier may be null and is then serialised as a null value.
            RequesterID = requesterID;
            SessionID = sessionID;
        }

        /// <summary>
        ///     Id of requester submitting launch visit
        /// </summary>
        [JsonProperty("requesterId")]
        public string RequesterID { get; set; }

        /// <summary>
        ///     Session ID to identify first visit success for group of requests
        /// </summary>
        [JsonProperty("sessionId")]
        public string SessionID { get; set; }
    }
}
