using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Account details information inner class
    /// </summary>
    /// <remarks>
    ///     Implements a IState auto-property, CompareTo() and Clone()
    /// </remarks>
    public class AccountDetails : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Name of the MSO serving the account
        /// </summary>
        [JsonProperty("mso")]
        public string Mso { get; set; }

        /// <summary>
        ///     Billing status
        /// </summary>
        [JsonProperty("billingStatus")]
        public string BillingStatus { get; set; }

        /// <summary>
        ///     AutoPay status
        /// </summary>
        [JsonProperty("autoPayStatus")]
        public string AutoPayStatus { get; set; }

        /// <summary>
        ///     Statement method
        /// </summary>
        [JsonProperty("statementMethod")]
        public string StatementMethod { get; set; }

        /// <summary>
        ///     Info whether customer has appointment scheduled already or not
        /// </summary>
        [JsonProperty("appointmentScheduled")]
        public bool? AppointmentScheduled { get; set; }

        /// <summary>
        ///     Source of amount due info
        /// </summary>
        [JsonProperty("billingAmountDueSource")]
        public string BillingAmountDueSource { get; set; }

        /// <summary>
        ///     Current services/packages
        /// </summary>
        [JsonProperty("serviceSubscriptions")]
        public Dictionary<string, string> ServiceSubscriptions { get; set; }

        /// <summary>
        ///     Latest disconnect date (if found)
        /// </summary>
        [JsonProperty("softDisconnectDate")]
        public DateTime? SoftDisconnectDate { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.AccountDetails;

        /// <summary>
        /// Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        /// Shallow copy: the ServiceSubscriptions dictionary is shared with the source. StateType
        /// is not copied and stays at its default.
        /// </summary>
        public object Clone() => new AccountDetails
        {
            Mso = Mso,
            BillingStatus = BillingStatus,
            AutoPayStatus = AutoPayStatus,
            StatementMethod = StatementMethod,
            AppointmentScheduled = AppointmentScheduled,
            BillingAmountDueSource = BillingAmountDueSource,
            ServiceSubscriptions = ServiceSubscriptions,
            SoftDisconnectDate = SoftDisconnectDate
        };
    }
}
