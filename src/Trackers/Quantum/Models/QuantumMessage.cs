using Newtonsoft.Json;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Internal Hold object for creating venona-specific object from a <see cref="MessageDetails" /> instance
    /// </summary>
    [JsonObject("")]
    public class QuantumMessage
    {
        /// <summary>
        ///     Details instance containing relevant information for IoD pillar communication
        /// </summary>
        public MessageDetails MessageDetails { get; set; }

        /// <summary>
        /// Set only by the QuantumEvent constructor; when built from MessageDetails this stays
        /// null.
        /// </summary>
        public QuantumEvent VenonaEvent { get; set; }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public QuantumMessage(QuantumEvent venonaEvent)
        {
            // MessageDetails stays null on this path; only one of the two properties is filled per
            // constructor.
            VenonaEvent = venonaEvent;
        }

        /// <summary>
        ///     Overloaded constructor. Loads QuantumMessage from MessageDetails instance
        /// </summary>
        public QuantumMessage(MessageDetails messageDetails)
        {
            // VenonaEvent stays null here, so GetVisit would throw NullReferenceException for
            // messages built this way.
            MessageDetails = messageDetails;
        }

        /// <summary>
        ///     Gets a visit
        /// </summary>
        private Visit GetVisit()
        {
            // Only Login is copied into the new visit; all other visit fields keep their defaults.
            var visit = new Visit();
            var tempState = VenonaEvent.GetState(StateType.Login);
            // A missing login state leaves Visit.Login null rather than failing; a state of
            // another class under the Login type would throw on the cast.
            if (tempState != null)
                visit.Login = (Login) tempState;
            return visit;
        }
    }
}
