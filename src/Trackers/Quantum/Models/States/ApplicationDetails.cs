using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Utils;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Application details inner class
    /// </summary>
    /// <remarks>
    ///     Implements a IState auto-property, CompareTo() and Clone()
    /// </remarks>
    public class ApplicationDetails : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Version number of the Venona SDK included in the client.
        /// </summary>
        [JsonProperty("venonaVersion")]
        public string VenonaVersion { get; set; } = Analytics.Version;

        /// <summary>
        ///     Application version of the connected client
        /// </summary>
        [JsonProperty("appVersion")]
        public string AppVersion { get; set; }

        /// <summary>
        ///     Venona Requirements Version
        /// </summary>
        [JsonProperty("venonaRequirementsVersion")]
        public string RequirementsVersion { get; set; }

        /// <summary>
        ///     Application name
        /// </summary>
        [JsonProperty("applicationName")]
        public string ApplicationName { get; set; }

        /// <summary>
        ///     Application type
        /// </summary>
        [JsonProperty("applicationType")]
        public string ApplicationType { get; set; }

        /// <summary>
        ///     Indicates whether DRM is enabled
        /// </summary>
        [JsonProperty("drmEnabled")]
        public bool DrmEnabled { get; set; }

        /// <summary>
        ///     Application environment
        /// </summary>
        [JsonProperty("environment")]
        public Environment Environment { get; set; }

        /// <summary>
        ///     Referrer link
        /// </summary>
        [JsonProperty("referrerLink")]
        public string ReferrerLink { get; set; }

        /// <summary>
        ///     Referrer location
        /// </summary>
        [JsonProperty("referrerLocation")]
        public string ReferrerLocation { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.ApplicationDetails;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public ApplicationDetails(Context context)
        {
            // A tag value that is not a string throws InvalidCastException; a null context throws
            // NullReferenceException.
            ApplicationName = (string)context.GetTagValue(Data.Enums.TagType.AppName);
            AppVersion = (string)context.GetTagValue(Data.Enums.TagType.AppVersion);
            // Uses the platform name from the device connector as the application type.
            ApplicationType = context.Connector.Device.Platform;
            RequirementsVersion = (string)context.GetTagValue(Data.Enums.TagType.HelixVersion);
            // VenonaVersion keeps its initializer value, which is set before this constructor body
            // runs.
            Environment = new Environment(context);
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        /// Clones the current object
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, including StateType, but Environment stays a
            // shared reference.
            return MemberwiseClone();
        }
    }
}
