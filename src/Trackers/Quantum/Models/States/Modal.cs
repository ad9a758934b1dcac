using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Modal on screen
    /// </summary>
    public class Modal : ModelBase
    {
        /// <summary>
        ///     Modal name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     Modal text
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        ///     Modal type
        /// </summary>
        [JsonProperty("modalType")]
        public string ModalType { get; set; }

        /// <summary>
        ///     Load time in ms
        /// </summary>
        [JsonProperty("loadTimeMs")]
        public int? LoadTimeMs { get; set; }
    }
}
