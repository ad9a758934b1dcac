using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Value type created to replace Device in FirstLaunchVisitDetails
    /// </summary>
    public class OperationDevice : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     MAC address of the STB
        /// </summary>
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        ///     State type of Operation Device instance
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.OperationDevice;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public OperationDevice()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so Clone is reachable only through an ICloneable
        /// reference, not on an OperationDevice variable.
        /// </summary>
        object ICloneable.Clone()
        {
            // StateType is not copied, so a clone always starts as OperationDevice even if the
            // source's StateType was changed.
            return new OperationDevice
            {
                MacAddress = MacAddress
            };
        }

        /// <summary>
        ///     Compares two instances of <see cref="OperationDevice" />
        /// </summary>
        /// <param name="o">Object to compare</param>
        /// <returns>Value representing comparison</returns>
        public int CompareTo(object o)
        {
            // Cast to IState like the other states: a null argument throws NullReferenceException
            // on the next line.
            var operationDevice = (IState) o;
            // Ordering uses only StateType, so two devices with different MAC addresses compare as
            // equal (0).
            return StateType.CompareTo(operationDevice.StateType);
        }
    }
}
