using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Account information inner class
    /// </summary>
    /// <remarks>
    ///     Implements a IState auto-property, CompareTo() and Clone()
    /// </remarks>
    public class Account : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        /// Parameterless constructor used by Clone; unlike the context constructor, it passes no
        /// context to the base.
        /// </summary>
        public Account()
        {
        }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Account(Context context) : base(context)
        {
        }

        /// <summary>
        ///     Account number
        /// </summary>
        [JsonProperty("accountNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        ///     AES256-encrypted account number
        /// </summary>
        [JsonProperty("accountNumberAes256")]
        public string AccountNumberAes256 { get; set; }

        /// <summary>
        ///     Account number details
        /// </summary>
        [JsonProperty("accountNumberDetails")]
        public string AccountNumberDetails { get; set; }

        /// <summary>
        ///     Demographic data
        /// </summary>
        [JsonProperty("demographicData")]
        public string DemographicData { get; set; }

        /// <summary>
        /// Serialised as "accountKma"; stored as an opaque string.
        /// </summary>
        [JsonProperty("accountKma")]
        public string AccountKma { get; set; }

        /// <summary>
        /// Stores account feature settings as a state object
        /// </summary>
        [JsonProperty("accountFeatures")]
        public AccountFeatures AccountFeatures { get; set; }

        /// <summary>
        ///     Time zone
        /// </summary>
        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }

        /// <summary>
        ///     OAuth token
        /// </summary>
        [JsonProperty("oauthToken")]
        public string OAuthToken { get; set; }

        /// <summary>
        ///     Indicates if the account is active or not
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        ///     Subscription service name
        /// </summary>
        [JsonProperty("subscription")]
        public string Subscription { get; set; }

        /// <summary>
        ///     Account Billing Division
        /// </summary>
        [JsonProperty("accountBillingDivision")]
        public string AccountBillingDivision { get; set; }

        /// <summary>
        ///     Account Billing Division ID
        /// </summary>
        [JsonProperty("accountBillingDivisionId")]
        public string AccountBillingDivisionID { get; set; }

        /// <summary>
        ///     Account Billing ID
        /// </summary>
        [JsonProperty("accountBillingId")]
        public string AccountBillingID { get; set; }

        /// <summary>
        ///     Account Intest Division
        /// </summary>
        [JsonProperty("accountIntestDivision")]
        public string AccountInTestDivision { get; set; }

        /// <summary>
        /// Serialised as "billingSlice"; stored as an opaque string.
        /// </summary>
        [JsonProperty("billingSlice")]
        public string BillingSlice { get; set; }

        /// <summary>
        ///     Account Billing State
        /// </summary>
        [JsonProperty("accountBillingState")]
        public string AccountBillingState { get; set; }

        /// <summary>
        ///     Details of account e.g. Cable
        /// </summary>
        [JsonProperty("details")]
        public AccountDetails AccountDetails { get; set; }

        /// <summary>
        /// The property name System hides the System namespace inside this class, so framework
        /// types here may need full qualification, such as global::System.
        /// </summary>
        [JsonProperty("systemSys")]
        public string System { get; set; }

        /// <summary>
        /// Serialised as "systemAgent".
        /// </summary>
        [JsonProperty("systemAgent")]
        public string SystemAgent { get; set; }

        /// <summary>
        /// Serialised as "systemPrin".
        /// </summary>
        [JsonProperty("systemPrin")]
        public string SystemPrincipal { get; set; }

        /// <summary>
        /// Serialised as "accountCompany".
        /// </summary>
        [JsonProperty("accountCompany")]
        public string AccountCompany { get; set; }

        /// <summary>
        ///     Account Site ID value
        /// </summary>
        [JsonProperty("accountSiteId")]
        public string AccountSiteID { get; set; }

        /// <summary>
        /// Serialised as "accountFranchise".
        /// </summary>
        [JsonProperty("accountFranchise")]
        public string AccountFranchise { get; set; }

        /// <summary>
        /// A null dictionary is serialised as null, and a non-null one as a JSON object.
        /// </summary>
        [JsonProperty("paymentRestrictions")]
        public Dictionary<string, string> PaymentRestrictions { get; set; }

        /// <summary>
        /// Serialised as "configurationFactors".
        /// </summary>
        [JsonProperty("configurationFactors")]
        public string ConfigurationFactors { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Account;

        /// <summary>
        /// Only the state type is compared, so any two accounts compare as equal; a non-IState
        /// argument throws.
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        /// Shallow copy: AccountDetails, AccountFeatures and PaymentRestrictions are shared with the
        /// source, so changing them through the clone also changes the original.
        /// </summary>
        public object Clone()
        {
            return new Account
            {
                StateType = StateType,
                AccountNumber = AccountNumber,
                AccountNumberAes256 = AccountNumberAes256,
                AccountNumberDetails = AccountNumberDetails,
                DemographicData = DemographicData,
                AccountKma = AccountKma,
                TimeZone = TimeZone,
                OAuthToken = OAuthToken,
                Status = Status,
                Subscription = Subscription,
                AccountBillingDivision = AccountBillingDivision,
                AccountBillingDivisionID = AccountBillingDivisionID,
                AccountBillingID = AccountBillingID,
                AccountInTestDivision = AccountInTestDivision,
                BillingSlice = BillingSlice,
                AccountBillingState = AccountBillingState,
                AccountDetails = AccountDetails,
                AccountFeatures = AccountFeatures,
                System = System,
                SystemAgent = SystemAgent,
                SystemPrincipal = SystemPrincipal,
                AccountCompany = AccountCompany,
                AccountSiteID = AccountSiteID,
                AccountFranchise = AccountFranchise,
                PaymentRestrictions = PaymentRestrictions,
                ConfigurationFactors = ConfigurationFactors
            };
        }
    }
}
