using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Application error
    /// </summary>
    public class Error : ModelBase
    {
        /// <summary>
        ///     Error type
        /// </summary>
        [JsonProperty("errorType")]
        public string ErrorType { get; set; }

        /// <summary>
        ///     Error code
        /// </summary>
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        /// <summary>
        ///     Error message
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        ///     Client error code
        /// </summary>
        [JsonProperty("clientErrorCode")]
        public string ClientErrorCode { get; set; }

        /// <summary>
        ///     Error extras
        /// </summary>
        [JsonProperty("errorExtras")]
        public Dictionary<string, string> ErrorExtras { get; set; }
    }
}
