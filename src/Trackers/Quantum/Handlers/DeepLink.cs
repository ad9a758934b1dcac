/*
 * Records deep-link start and stop events. SetState builds fresh state details, copies them onto
 * the event and saves them in the state manager. GetMessage then turns the event and its options
 * into an outgoing message. SetState must run before GetMessage, since the message reads the state
 * details the event was given there. A Start event captures the referrer from the event options; a
 * Stop event keeps it on the event but clears it from the saved state.
 */
using System;
using System.Collections.Generic;

using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;
using DorneRen.Core.Data.Trackers.Quantum.Models;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;
using DorneRen.Core.Data.Trackers.Quantum.Utils;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    public class DeepLink : HandlerBase, IHandler
    {
        /// <summary>
        /// Chooses the branch SetState takes and whether GetMessage reads the opSuccess option.
        /// </summary>
        public DeepLinkType DeepLinkType { get; set; }

        public DeepLink() { }


        public DeepLink(StateManager stateManager, DeepLinkType deepLinkType, Context context)
            : base(stateManager, context)
        {
            this.DeepLinkType = deepLinkType;
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            StateDetails newState = base.CreateStateInstance();

            switch (this.DeepLinkType)
            {
                case DeepLinkType.Start:
                    // Start replaces any referrer that CreateStateInstance supplied with one built
                    // from the instanceLink, instanceLocation and instanceCampaignId options.
                    newState.Referrer = new Referrer
                    {
                        InstanceLink = (string)GetSafeValue("instanceLink", quantumEvent.options),
                        Instancelocation = (string)GetSafeValue("instanceLocation", quantumEvent.options),
                        instanceCampaignId = (string)GetSafeValue("instanceCampaignId", quantumEvent.options)
                    };
                    // Falls through to the Stop steps, so both types clone, save and stamp the
                    // visit in the same way.
                    goto case DeepLinkType.Stop;

                case DeepLinkType.Stop:
                    //
                    // This state should hold for all the messages that follow until changed
                    //

                    quantumEvent.SetState(((StateDetails)newState.Clone()));

                    //
                    // Clear out unwanted information
                    // 

                    if (this.DeepLinkType == DeepLinkType.Stop)
                    {
                        // This runs after the clone above, so the event keeps the referrer while
                        // the saved state drops it; for Start the referrer stays in both.
                        newState.Referrer = null;
                    }

                    //
                    // Save off the app state
                    //

                    stateManager.SetState(newState);

                    //
                    // Update the visit info
                    //

                    quantumEvent.Visit = CreateVisitInstance(context);

                    break;

                default:
                    // Any type other than Start or Stop throws here, before the event or the state
                    // manager is changed.
                    throw new Exception("Invalid or unsupported FeatureType");
            }
        }

        /// <summary>
        /// Builds the message from the event's options and from the state details SetState stored
        /// on the event. The nullable casts unbox, so an option held under another type, such as an
        /// int under pmtAmount, throws InvalidCastException.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            var quantumMessage = new QuantumMessage(quantumEvent);

            // Success is read only for Stop; a Start message always carries null there.
            quantumMessage.MessageDetails = new MessageDetails
            {
                Message = new Message
                {
                    Name = Utilities.EventTypeToString(quantumEvent.EventType),
                    TriggeredBy = (string)GetSafeValue("msgTriggeredBy", quantumEvent.options),
                    Cateogry = (string)GetSafeValue("msgCategory", quantumEvent.options),
                    Timestamp = quantumEvent.Timestamp,
                    SequenceNumber = quantumEvent.SequenceNumber,
                    EventCaseID = quantumEvent.EventCase.Name
                },
                Operation = new Operation
                {
                    Billing = new OperationBilling
                    {
                        PaymentAmountUsd = (double?)GetSafeValue("pmtAmount", quantumEvent.options),
                        PaymentDate = (DateTime?)GetSafeValue("pmtDate", quantumEvent.options),
                        PaymentDueDate = (DateTime?)GetSafeValue("pmtDueDate", quantumEvent.options),
                        StatementAge = (DateTime?)GetSafeValue("statementDate", quantumEvent.options),
                        PaymentMethod = (string)GetSafeValue("pmtMethod", quantumEvent.options),
                    },

                    Success = this.DeepLinkType == DeepLinkType.Stop ? (bool?)GetSafeValue("opSuccess", quantumEvent.options) : null,
                    OperationType = (string)GetSafeValue("opType", quantumEvent.options),
                    UserPreferenceCategory = (string)GetSafeValue("opUserPrefCat", quantumEvent.options),
                },
                Application = new Application
                {
                    Error = new Models.Error
                    {
                        ErrorType = (string)GetSafeValue("appErrorType", quantumEvent.options),
                        ErrorCode = (string)GetSafeValue("appErrorCode", quantumEvent.options),
                        ErrorMessage = (string)GetSafeValue("appErrorMessage", quantumEvent.options),
                        ErrorExtras = (Dictionary<string, string>)GetSafeValue("appErrorExtras", quantumEvent.options),
                    }
                },
                State = ((StateDetails)quantumEvent.GetState(StateType.StateDetails))
            };

            quantumMessage.VenonaEvent = quantumEvent;
            quantumMessage.MessageDetails.Message.Context = (string) GetSafeValue("msgContext", quantumEvent.options);

            // ProcessMessage runs last, so it sees every field, including VenonaEvent and Context.
            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
