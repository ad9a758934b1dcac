using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Login of the user
    /// </summary>
    public class Login : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Time the login started
        /// </summary>
        [JsonProperty("loginStartedTimestamp")]
        public DateTime? LoginStartedTimestamp { get; set; }

        /// <summary>
        ///     Time the login completed
        /// </summary>
        [JsonProperty("loginCompletedTimestamp")]
        public DateTime? LoginCompletedTimestamp { get; set; }

        /// <summary>
        ///     Time the OAuth token expires
        /// </summary>
        [JsonProperty("oauthExpirationTimestamp")]
        public DateTime? OAuthExpirationTimestamp { get; set; }

        /// <summary>
        ///     Whether the user is logged in
        /// </summary>
        [JsonProperty("loggedIn")]
        public bool? LoggedIn { get; set; }

        /// <summary>
        ///     Failed attempts since the last success
        /// </summary>
        [JsonProperty("failedAttempts")]
        public int FailedAttempts { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Login;

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        ///     Clones the current object
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
