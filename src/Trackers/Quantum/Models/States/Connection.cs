using System;
using Newtonsoft.Json;
using DorneRen.Core.Data.EventHandlers;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Connection details inner class
    /// </summary>
    /// <remarks>
    ///     Implements a IState auto-property, CompareTo() and Clone()
    /// </remarks>
    public class Connection : ModelBase, IState, ICloneable, IComparable
    {
        /// <summary>
        ///     Connection type used
        /// </summary>
        [JsonProperty("connectionType")]
        public Data.Enums.ConnectionType ConnectionType { get; set; }

        /// <summary>
        ///     Network connection status
        /// </summary>
        [JsonProperty("networkStatus")]
        public Data.Enums.NetworkStatus NetworkStatus { get; set; }

        /// <summary>
        /// Serialised as "networkCellCarrier".
        /// </summary>
        [JsonProperty("networkCellCarrier")]
        public string NetworkCellCarrier { get; set; }

        /// <summary>
        /// Serialised as "networkCellNetworkType".
        /// </summary>
        [JsonProperty("networkCellNetworkType")]
        public string NetworkCellNetworkType { get; set; }

        /// <summary>
        ///     StateType property for storing the IState type
        /// </summary>
        [JsonIgnore]
        public StateType StateType { get; set; } = StateType.Connection;

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Connection()
        {
        }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Connection(Context context) : base(context)
        {
            // NetworkStatus is not set from the context, so it keeps its enum default.
            ConnectionType = context.Connector.Connectivity.ConnectionType;
            NetworkCellCarrier = context.Connector.Connectivity.CellularProviderName;
            NetworkCellNetworkType = context.Connector.Connectivity.CellularProviderType;
            // The subscription keeps this instance reachable for as long as the connectivity
            // source lives, and it is never removed.
            context.Connector.Connectivity.NetworkChanged += Connectivity_NetworkChanged;
        }

        /// <summary>
        /// Event listener for network changes
        /// </summary>
        private void Connectivity_NetworkChanged(object sender, NetworkEventArgs e)
        {
            // Only ConnectionType follows network changes; carrier, network type and status keep
            // their values from construction.
            ConnectionType = e.ConnectionType;
        }

        /// <summary>
        ///     Compares two objects
        /// </summary>
        public int CompareTo(object o) => StateType.CompareTo(((IState) o).StateType);

        /// <summary>
        /// The clone is not subscribed to network changes, so its ConnectionType stays fixed.
        /// </summary>
        public object Clone() => new Connection
        {
            NetworkStatus = NetworkStatus,
            ConnectionType = ConnectionType,
            NetworkCellCarrier = NetworkCellCarrier,
            NetworkCellNetworkType = NetworkCellNetworkType
        };
    }
}
