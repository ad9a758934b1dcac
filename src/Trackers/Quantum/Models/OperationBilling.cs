using System;
using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Billing of an operation
    /// </summary>
    public class OperationBilling : ModelBase
    {
        /// <summary>
        ///     Payment date
        /// </summary>
        [JsonProperty("paymentDate")]
        public DateTime? PaymentDate { get; set; }

        /// <summary>
        ///     Payment due date
        /// </summary>
        [JsonProperty("paymentDueDate")]
        public DateTime? PaymentDueDate { get; set; }

        /// <summary>
        ///     Statement age
        /// </summary>
        [JsonProperty("statementAge")]
        public DateTime? StatementAge { get; set; }

        /// <summary>
        ///     Payment method
        /// </summary>
        [JsonProperty("paymentMethod")]
        public string PaymentMethod { get; set; }

        /// <summary>
        ///     Payment amount in USD
        /// </summary>
        [JsonProperty("paymentAmountUsd")]
        public double? PaymentAmountUsd { get; set; }
    }
}
