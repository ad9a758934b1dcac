using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Page of the app
    /// </summary>
    public class Page : ModelBase, ICloneable
    {
        /// <summary>
        ///     Page name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        ///     App section
        /// </summary>
        [JsonProperty("appSection")]
        public string AppSection { get; set; }

        /// <summary>
        ///     Additional information
        /// </summary>
        [JsonProperty("additionalInformation")]
        public string AdditionalInformation { get; set; }

        /// <summary>
        ///     Page title
        /// </summary>
        [JsonProperty("pageTitle")]
        public string PageTitle { get; set; }

        /// <summary>
        ///     Biller type
        /// </summary>
        [JsonProperty("billerType")]
        public string BillerType { get; set; }

        /// <summary>
        ///     Page display type
        /// </summary>
        [JsonProperty("pageDisplayType")]
        public string PageDisplayType { get; set; }

        /// <summary>
        ///     Element selected on the page
        /// </summary>
        [JsonProperty("elements")]
        public Elements Elements { get; set; }

        /// <summary>
        ///     Render details
        /// </summary>
        [JsonProperty("renderDetails")]
        public RenderDetails RenderDetails { get; set; }

        /// <summary>
        ///     Billing
        /// </summary>
        [JsonProperty("billing")]
        public PageBilling Billing { get; set; }

        /// <summary>
        ///     Page section
        /// </summary>
        [JsonProperty("pageSection")]
        public Section PageSection { get; set; }

        /// <summary>
        ///     Page subsection
        /// </summary>
        [JsonProperty("pageSubSection")]
        public Section PageSubSection { get; set; }

        /// <summary>
        ///     Number of the page within the visit
        /// </summary>
        [JsonProperty("sequenceNumber")]
        public int SequenceNumber { get; set; }

        /// <summary>
        ///     Total amount due
        /// </summary>
        [JsonProperty("totalAmountDue")]
        public double? TotalAmountDue { get; set; }

        /// <summary>
        ///     Past due amount
        /// </summary>
        [JsonProperty("pastDueAmount")]
        public double? PastDueAmount { get; set; }

        /// <summary>
        ///     Current balance amount
        /// </summary>
        [JsonProperty("currentBalanceAmount")]
        public double? CurrentBalanceAmount { get; set; }

        /// <summary>
        ///     Components of the page
        /// </summary>
        [JsonProperty("components")]
        public Dictionary<string, object>[] Components { get; set; }

        /// <summary>
        ///     Time in ms the page was viewed
        /// </summary>
        [JsonProperty("pageViewTimeMs")]
        public long PageViewTimeMS { get; set; }

        /// <summary>
        ///     Clones the current object; elements and sections are cloned too, since later
        ///     events change them in place
        /// </summary>
        public object Clone()
        {
            var clone = (Page) MemberwiseClone();
            clone.Elements = (Elements) Elements?.Clone();
            clone.PageSection = (Section) PageSection?.Clone();
            clone.PageSubSection = (Section) PageSubSection?.Clone();
            return clone;
        }
    }
}
