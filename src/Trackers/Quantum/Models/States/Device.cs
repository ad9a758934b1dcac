using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Device inner class
    /// </summary>
    public class Device : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     The device formfactor line item
        /// </summary>
        [JsonProperty("deviceFormFactor")]
        public string FormFactor { get; private set; }

        /// <summary>
        ///     The device type line item
        /// </summary>
        [JsonProperty("deviceType")]
        public string DeviceType { get; private set; }

        /// <summary>
        ///     The model line item
        /// </summary>
        [JsonProperty("model")]
        public string Model { get; private set; }

        /// <summary>
        ///     The manufacturer line item
        /// </summary>
        [JsonProperty("manufacturer")]
        public string Manufacturer { get; private set; }

        /// <summary>
        ///     The operating system manufacturer line item
        /// </summary>
        [JsonProperty("operatingSystem")]
        public string OperatingSystem { get; private set; }

        /// <summary>
        ///     The UUID line item
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        ///     The availableStorage line item
        /// </summary>
        [JsonProperty("availableStorage")]
        public string AvailableStorage { get; private set; }

        /// <summary>
        ///     The usedStorage line item
        /// </summary>
        [JsonProperty("usedStorage")]
        public string UsedStorage { get; private set; }

        /// <summary>
        ///     The deviceSavedCreds line item
        /// </summary>
        [JsonProperty("deviceSavedCreds")]
        public bool? SavedCredentials { get; set; }

        /// <summary>
        ///     The androidDeviceId Line item
        /// </summary>
        [JsonProperty("androidDeviceId")]
        public string AndroidDeviceID { get; set; }

        /// <summary>
        /// JsonIgnore: the state type is never sent in the JSON.
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Device;

        /// <summary>
        ///     Constructs a new instance of <see cref="Device"/> based on construction context.
        /// </summary>
        public Device()
        {
        }

        /// <summary>
        /// A null context or connector throws NullReferenceException.
        /// </summary>
        public Device(Context context) : base(context)
        {
            FormFactor = context.Connector.Device.DeviceFormFactor;
            DeviceType = context.Connector.Device.DeviceType;
            Model = context.Connector.Device.Model;
            Manufacturer = context.Connector.Device.Manufacturer;
            OperatingSystem = context.Connector.Device.OperatingSystem;
            Uuid = context.Connector.Device.Uuid;
            // Storage values are converted to text with ToString, so they are sent as JSON
            // strings, not numbers.
            UsedStorage = context.Connector.Device.UsedStorage.ToString();
            AvailableStorage = context.Connector.Device.AvailableStorage.ToString();
            AndroidDeviceID = context.Connector.Device.AndroidDeviceID;
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState)o).StateType);

        /// <summary>
        /// StateType is not copied, so the clone has the default StateType.
        /// </summary>
        public object Clone() => new Device
        {
            FormFactor = FormFactor,
            DeviceType = DeviceType,
            Model = Model,
            Manufacturer = Manufacturer,
            OperatingSystem = OperatingSystem,
            Uuid = Uuid,
            UsedStorage = UsedStorage,
            AvailableStorage = AvailableStorage,
            SavedCredentials = SavedCredentials,
            AndroidDeviceID = AndroidDeviceID
        };
    }
}
