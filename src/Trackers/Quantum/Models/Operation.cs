using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Operation the user or app performed
    /// </summary>
    public class Operation : ModelBase
    {
        /// <summary>
        ///     Whether the operation succeeded
        /// </summary>
        [JsonProperty("success")]
        public bool? Success { get; set; }

        /// <summary>
        ///     Toggle state
        /// </summary>
        [JsonProperty("toggleState")]
        public bool? ToggleState { get; set; }

        /// <summary>
        ///     Operation type
        /// </summary>
        [JsonProperty("operationType")]
        public string OperationType { get; set; }

        /// <summary>
        ///     User preference category
        /// </summary>
        [JsonProperty("userPreferenceCategory")]
        public string UserPreferenceCategory { get; set; }

        /// <summary>
        ///     User entry
        /// </summary>
        [JsonProperty("userEntry")]
        public UserEntry UserEntry { get; set; }

        /// <summary>
        ///     Billing
        /// </summary>
        [JsonProperty("billing")]
        public OperationBilling Billing { get; set; }

        /// <summary>
        ///     Device
        /// </summary>
        [JsonProperty("device")]
        public OperationDevice Device { get; set; }

        /// <summary>
        ///     Third party
        /// </summary>
        [JsonProperty("thirdParty")]
        public OperationThirdParty ThirdParty { get; set; }

        /// <summary>
        ///     User preferences selections
        /// </summary>
        [JsonProperty("userPreferencesSelections")]
        public string[] UserPreferencesSelections { get; set; }

        /// <summary>
        ///     Settings updates
        /// </summary>
        [JsonProperty("settingsUpdates")]
        public Dictionary<string, string> SettingsUpdates { get; set; }
    }
}
