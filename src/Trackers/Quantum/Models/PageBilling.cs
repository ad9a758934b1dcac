using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Value type created to replace Billing in FirstLaunchVisitDetails
    /// </summary>
    public class PageBilling : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Billing due date
        /// </summary>
        [JsonProperty("billDueDate")]
        public DateTime? BillDueDate { get; set; }

        /// <summary>
        ///     Billing start date
        /// </summary>
        [JsonProperty("billStartDate")]
        public DateTime? BillStartDate { get; set; }

        /// <summary>
        ///     Billing end date
        /// </summary>
        [JsonProperty("billEndDate")]
        public DateTime? BillEndDate { get; set; }

        /// <summary>
        ///     Percentage of billing progress
        /// </summary>
        [JsonProperty("billProgress")]
        public int? BillProgress { get; set; }

        /// <summary>
        /// Serialised as "ccVendor"; nullable like the other billing fields, so unset values go out
        /// as JSON null.
        /// </summary>
        [JsonProperty("ccVendor")]
        public string CCVendor { get; set; }

        /// <summary>
        ///     Payment method
        /// </summary>
        [JsonProperty("paymentMethod")]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// Nullable double so an unknown amount stays distinct from zero; it goes out as JSON null
        /// when unset.
        /// </summary>
        [JsonProperty("recentCharges")]
        public double? RecentCharges { get; set; }

        /// <summary>
        ///     State type of Page Billing instance
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.PageBilling;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public PageBilling()
        {
        }

        /// <summary>
        ///     Compares two instances of <see cref="PageBilling" />
        /// </summary>
        /// <param name="o">Object to compare</param>
        /// <returns>Value representing comparison</returns>
        public int CompareTo(object o)
        {
            // The argument must implement IState: null throws NullReferenceException and other
            // types throw InvalidCastException. Only the state type decides the order.
            return StateType.CompareTo(((IState) o).StateType);
        }

        /// <summary>
        ///     Clones the instance
        /// </summary>
        public object Clone()
        {
            // All fields are value types, nullable values or strings, so this copy shares no
            // mutable data. StateType is copied too, unlike in UserEntry and OperationDevice.
            return new PageBilling
            {
                StateType = StateType,
                BillDueDate = BillDueDate,
                BillStartDate = BillStartDate,
                BillEndDate = BillEndDate,
                BillProgress = BillProgress,
                CCVendor = CCVendor,
                PaymentMethod = PaymentMethod,
                RecentCharges = RecentCharges
            };
        }
    }
}
