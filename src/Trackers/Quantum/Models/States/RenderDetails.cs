using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Render details of a page
    /// </summary>
    public class RenderDetails : ModelBase
    {
        /// <summary>
        ///     Whether the page loads lazily
        /// </summary>
        [JsonProperty("isLazyLoad")]
        public bool IsLazyLoad { get; set; }

        /// <summary>
        ///     Time rendering began
        /// </summary>
        [JsonProperty("renderInitTimestamp")]
        public DateTime? RenderInitTimestamp { get; set; }

        /// <summary>
        ///     Time the page was fully rendered
        /// </summary>
        [JsonProperty("fullyRenderedTimestamp")]
        public DateTime? FullyRenderedTimestamp { get; set; }

        /// <summary>
        ///     Render status
        /// </summary>
        [JsonProperty("viewRenderedStatus")]
        public string ViewRenderedStatus { get; set; }
    }
}
