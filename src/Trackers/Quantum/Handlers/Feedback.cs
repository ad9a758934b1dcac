/*
 * Records a feedback event. SetState saves fresh state details to the state manager and a clone to
 * the event. GetMessage reports a user-triggered navigation message whose user entry comes from
 * the event options. SetState must run first, since the message takes its State from the event.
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
    public class Feedback : HandlerBase, IHandler
    {
        public Feedback() { }
        public Feedback(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            // The same details go to the state manager and, as a clone, to the event, so later
            // changes to the stored copy do not alter what this event reports.
            StateDetails newState = base.CreateStateInstance();

            //
            // Save off the app state
            //

            stateManager.SetState(newState);

            //
            // Save off the event state
            //

            quantumEvent.SetState((StateDetails)newState.Clone());

            //
            // Update the visit info
            //

            quantumEvent.Visit = CreateVisitInstance(context);
        }

        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // The category is always navigation and the trigger always user. The
            // opUserEntryNumeric option must be boxed as an int, or the unboxing cast to int?
            // throws.
            var quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "user",
                        Cateogry = "navigation",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                    },

                    State = ((StateDetails)quantumEvent.GetState(StateType.StateDetails)),
                    Operation = new Operation
                    {
                        UserEntry = new UserEntry
                        {
                            Feedback = (string)GetSafeValue("opUserFeedback", quantumEvent.options),
                            Category = (string)GetSafeValue("opUserCat", quantumEvent.options),
                            Text = (string)GetSafeValue("opUserText", quantumEvent.options),
                            EntryType = (string)GetSafeValue("userName", quantumEvent.options),
                            StringValue = (string)GetSafeValue("opUserEntryStrValue", quantumEvent.options),
                            Numeric = (int?)GetSafeValue("opUserEntryNumeric", quantumEvent.options)
                        }
                    }
                }
            };

            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
