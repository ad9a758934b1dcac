/*
 * Handles the session-start event. SetState makes sure an Account state exists, enters the
 * appInitializing state, and attaches a StateDetails clone and a Visit to the event. GetMessage
 * then builds an application-category message from the StateDetails on the event, so SetState must
 * run first.
 */
namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Managers;

    /// <summary>
    /// Initialization handler class
    /// </summary>
    public class Initialization : HandlerBase, IHandler
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Initialization()
        {
        }

        /// <summary>
        /// Initialization constructor
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        /// <param name="context">Context object</param>
        public Initialization(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        /// <summary>
        /// Sets the state
        /// </summary>
        /// <param name="quantumEvent">Quantum event object</param>
        public void SetState(QuantumEvent quantumEvent)
        {
            // Later handlers read the Account state without a null check (PageView does), so an
            // empty one is created here when none exists.
            if(stateManager.GetState(StateType.Account) == null)
            {
                stateManager.SetState(new Models.States.Account());
            }
            
            // The state is stored before the visit is built, and a clone, not the stored instance,
            // goes on the event.
            Models.States.StateDetails state = base.CreateStateInstance("appInitializing");
            stateManager.SetState(state);
            quantumEvent.SetState((Models.States.StateDetails)state.Clone());
            quantumEvent.Visit = base.CreateVisitInstance(context);
            // Analytics comes from the static TrackerManager.StateManager, not from this handler's
            // stateManager.
            quantumEvent.Visit.Analytics = (Analytics)TrackerManager.StateManager.GetStateValue("analytics");
        }

        /// <summary>
        /// Gets a Quantum message for this handler
        /// </summary>
        /// <param name="quantumEvent">Quantum event</param>
        /// <returns>Quantum message</returns>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // Unlike the navigation handlers, this message does not go through ProcessMessage, so
            // no Feature, user entry or TimeSinceLastEventMs is added to it.
            return new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails()
                {
                    Message = new Models.Message()
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "user",
                        Cateogry = "application",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber
                    },

                    State = (Models.States.StateDetails) quantumEvent.GetState(StateType.StateDetails)
                }
            };
        }
    }
}
