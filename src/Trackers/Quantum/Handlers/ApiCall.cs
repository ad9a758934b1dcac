/*
 * Handles API-call events in two steps. SetState records fresh state details in the shared state
 * manager and gives the event its own copy and a visit. GetMessage then builds the outgoing
 * message from the states the event carries and from its options. Because GetMessage reads the
 * state details that SetState put on the event, SetState is called first.
 */
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;
using DorneRen.Core.Data.Trackers.Quantum.Models;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;
using DorneRen.Core.Data.Trackers.Quantum.Utils;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    /// <summary>
    /// Handles API calls: keeps the current state, and reports the call from the appApi options.
    /// </summary>
    public class ApiCall : HandlerBase, IHandler
    {
        public ApiCall() { }

        /// <summary>
        /// The base constructor receives the shared state manager and context that SetState uses.
        /// </summary>
        public ApiCall(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            StateDetails newState = base.CreateStateInstance();

            // The manager keys states by StateType, so this replaces any earlier state details.
            stateManager.SetState(newState);
            // The event gets a clone rather than the object the manager holds, so later changes to
            // the shared state are not applied to this event's object.
            quantumEvent.SetState((StateDetails)newState.Clone());
            quantumEvent.Visit = CreateVisitInstance(context);
        }

        /// <summary>
        /// Category and trigger are fixed; the API details, success and type come from options.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // Name comes from the event type and EventCaseID from the event case name. The options
            // values are unboxed directly, so an "opSuccess" that is not a bool, or an "opType"
            // that is not a string, throws.
            var quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "application",
                        Cateogry = "api",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = ((Models.States.Feature)quantumEvent.GetState(StateType.Feature))
                    },
                    State = ((StateDetails)quantumEvent.GetState(StateType.StateDetails)),
                    Application = new Application
                    {
                        Api = CreateApiInstance(quantumEvent.options)
                    },
                    Operation = new Operation
                    {
                        Success = (bool?)GetSafeValue("opSuccess", quantumEvent.options),
                        OperationType = (string)GetSafeValue("opType", quantumEvent.options)
                    }
                }
            };

            // The message context comes from the "msgContext" option, so it must be a string or
            // null.
            quantumMessage.MessageDetails.Message.Context = (string) GetSafeValue("msgContext", quantumEvent.options);

            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
