using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Buy flow of a promotion
    /// </summary>
    public class BuyFlow : ModelBase
    {
        /// <summary>
        ///     Eligible
        /// </summary>
        [JsonProperty("isEligible")]
        public bool? isEligible { get; set; }

        /// <summary>
        ///     Blacklisted from free preview
        /// </summary>
        [JsonProperty("isBlacklistedFromFreePreview")]
        public bool? isBlacklistedFromFreePreview { get; set; }

        /// <summary>
        ///     Blacklisted from free trial
        /// </summary>
        [JsonProperty("isBlacklistedFromFreeTrial")]
        public bool? isBlacklistedFromFreeTrial { get; set; }

        /// <summary>
        ///     Household found in marketing file
        /// </summary>
        [JsonProperty("isHouseholdFoundInMarketingFile")]
        public bool? isHouseholdFoundInMarketingFile { get; set; }

        /// <summary>
        ///     Targeted offer found
        /// </summary>
        [JsonProperty("isTargetedOfferFound")]
        public bool? isTargetedOfferFound { get; set; }

        /// <summary>
        ///     Requested free preview disabled
        /// </summary>
        [JsonProperty("isRequestedFreePreviewDisabled")]
        public bool? isRequestedFreePreviewDisabled { get; set; }

        /// <summary>
        ///     Requested offer matched targeted
        /// </summary>
        [JsonProperty("isRequestedOfferMatchedTargeted")]
        public bool? isRequestedOfferMatchedTargeted { get; set; }

        /// <summary>
        ///     Requested offer is returned
        /// </summary>
        [JsonProperty("isRequestedOfferIsReturned")]
        public bool? isRequestedOfferIsReturned { get; set; }

        /// <summary>
        ///     True when every flag is null
        /// </summary>
        public bool isEmpty() => isEligible == null && isBlacklistedFromFreePreview == null && isBlacklistedFromFreeTrial == null && isHouseholdFoundInMarketingFile == null && isTargetedOfferFound == null && isRequestedFreePreviewDisabled == null && isRequestedOfferMatchedTargeted == null && isRequestedOfferIsReturned == null;
    }
}
