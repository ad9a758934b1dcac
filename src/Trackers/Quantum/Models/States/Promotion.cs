using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Promotion shown to the user
    /// </summary>
    public class Promotion : ModelBase
    {
        /// <summary>
        ///     Start date
        /// </summary>
        [JsonProperty("startDate")]
        public long? StartDate { get; set; }

        /// <summary>
        ///     End date
        /// </summary>
        [JsonProperty("endDate")]
        public long? EndDate { get; set; }

        /// <summary>
        ///     Offer ID
        /// </summary>
        [JsonProperty("offerId")]
        public string OfferID { get; set; }

        /// <summary>
        ///     Promotion ID
        /// </summary>
        [JsonProperty("promotionId")]
        public string PromotionID { get; set; }

        /// <summary>
        ///     Promotion type
        /// </summary>
        [JsonProperty("promotionType")]
        public string PromotionType { get; set; }

        /// <summary>
        ///     Buy flow
        /// </summary>
        [JsonProperty("buyFlow")]
        public BuyFlow BuyFlow { get; set; }

        /// <summary>
        ///     True when dates, offer, ID and type are all null
        /// </summary>
        public bool isEmpty() => StartDate == null && EndDate == null && OfferID == null && PromotionID == null && PromotionType == null;
    }
}
