using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Device shown in a view
    /// </summary>
    public class ViewDevice : ModelBase, ICloneable
    {
        /// <summary>
        ///     Device type
        /// </summary>
        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }

        /// <summary>
        ///     MAC address
        /// </summary>
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        ///     Status
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        ///     Clones the current object
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
