using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     One message of a package: the message, the state, the operation and the application details
    /// </summary>
    public class MessageDetails : ModelBase
    {
        /// <summary>
        ///     Message
        /// </summary>
        [JsonProperty("message")]
        public Message Message { get; set; }

        /// <summary>
        ///     State the app is in
        /// </summary>
        [JsonProperty("state")]
        public StateDetails State { get; set; }

        /// <summary>
        ///     Operation
        /// </summary>
        [JsonProperty("operation")]
        public Operation Operation { get; set; }

        /// <summary>
        ///     Application
        /// </summary>
        [JsonProperty("application")]
        public Application Application { get; set; }
    }
}
