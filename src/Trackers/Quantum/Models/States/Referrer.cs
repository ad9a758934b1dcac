using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Referrer of a deep link
    /// </summary>
    public class Referrer : ModelBase
    {
        /// <summary>
        ///     Link
        /// </summary>
        [JsonProperty("instanceLink")]
        public string InstanceLink { get; set; }

        /// <summary>
        ///     Location
        /// </summary>
        [JsonProperty("instanceLocation")]
        public string Instancelocation { get; set; }

        /// <summary>
        ///     Campaign ID
        /// </summary>
        [JsonProperty("instanceCampaignId")]
        public string instanceCampaignId { get; set; }
    }
}
