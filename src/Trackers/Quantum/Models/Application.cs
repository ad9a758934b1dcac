using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Application details of a message: error and API call
    /// </summary>
    public class Application : ModelBase
    {
        /// <summary>
        ///     Error
        /// </summary>
        [JsonProperty("error")]
        public Error Error { get; set; }

        /// <summary>
        ///     API call
        /// </summary>
        [JsonProperty("api")]
        public Api Api { get; set; }
    }
}
