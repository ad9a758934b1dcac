/*
 * Tracks the start and stop of a feature. SetState keeps one current feature in the state manager:
 * it creates that feature on Start, and on Stop hands it to the event and removes it. It then
 * saves fresh state details to both. GetMessage builds a message from the event's options, its
 * feature and its state details. SetState must come before GetMessage, which reads the states
 * SetState put on the event. Between a Start and its Stop, the stored feature is the one Error
 * events update.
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
    public class Feature : HandlerBase, IHandler
    {
        /// <summary>
        /// Picks the SetState branch and decides whether GetMessage reads msgTriggeredBy and
        /// opSuccess.
        /// </summary>
        public FeatureType FeatureType { get; set; }
        public Feature() { }


        public Feature(StateManager stateManager, FeatureType featureType, Context context)
            : base(stateManager, context)
        {
            this.FeatureType = featureType;
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            StateDetails newState = base.CreateStateInstance();

            // TransactionID joins the stored visit's ID with the current local time in
            // milliseconds since DateTime.MinValue; for example, visit ID "V1" and 1500 ms give
            // "V1 | 1500". A VisitDetails state must already be stored, or the property access
            // throws. The value is computed on Stop too, but only Start keeps it.
            Models.States.Feature newFeature = new Models.States.Feature
            {
                Name = (string)GetSafeValue("msgFeatureName", quantumEvent.options),
                FeatureType = (string)GetSafeValue("msgFeatureType", quantumEvent.options),
                NumberOfSteps = (int?)GetSafeValue("msgFeatureNbrOfSteps", quantumEvent.options),
                FeatureStepName = (string)GetSafeValue("msgFeatureStepName", quantumEvent.options),
                TransactionID = (((VisitDetails)stateManager.GetState(StateType.VisitDetails)).VisitID + " | " + ((long) TimeSpan.FromTicks(DateTime.Now.Ticks).TotalMilliseconds).ToString()),
            };

            // Read before the switch, so on Stop this is the feature a previous Start saved.
            Models.States.Feature feature = (Models.States.Feature)(stateManager.GetState(StateType.Feature));

            switch (this.FeatureType)
            {
                case FeatureType.Start:

                    // Start saves the new feature and gives the event a clone, so later edits to
                    // the stored feature leave the event's copy as it was.
                    stateManager.SetState(newFeature);
                    quantumEvent.SetState(((Models.States.Feature)newFeature.Clone()));
                    break;

                case FeatureType.Stop:

                    // With no stored feature, Stop changes nothing here and the event gets no
                    // feature state from this call.
                    if (feature != null)
                    {
                        feature.Name = newFeature.Name;
                        feature.FeatureType = newFeature.FeatureType;
                        feature.FeatureStepName = newFeature.FeatureStepName;
                        // The stored object itself goes to the event, not a clone, and is then
                        // removed from the state manager, so a later Stop finds nothing until
                        // another Start.
                        quantumEvent.SetState(feature);
                        this.stateManager.RemoveState(StateType.Feature);
                    }
                    break;

                default:
                    throw new Exception("Invalid or unsupported FeatureType");
            }

            quantumEvent.SetState((StateDetails)newState.Clone());

            //
            // Save off the state
            //

            stateManager.SetState(newState);

            //
            // Update the visit info
            //

            quantumEvent.Visit = CreateVisitInstance(context);
        }

        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            var quantumMessage = new QuantumMessage(quantumEvent);

            // Start messages are always triggered by user and carry a null Success; only Stop
            // reads msgTriggeredBy and opSuccess from the options.
            quantumMessage.MessageDetails = new MessageDetails
            {
                Message = new Message
                {
                    Name = Utilities.EventTypeToString(quantumEvent.EventType),
                    TriggeredBy = this.FeatureType == FeatureType.Stop ? (string)GetSafeValue("msgTriggeredBy", quantumEvent.options) : "user",
                    Cateogry = (string)GetSafeValue("msgCategory", quantumEvent.options),
                    Timestamp = quantumEvent.Timestamp,
                    SequenceNumber = quantumEvent.SequenceNumber,
                    EventCaseID = quantumEvent.EventCase.Name,
                    Feature = ((Models.States.Feature)quantumEvent.GetState(StateType.Feature))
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

                    Success = this.FeatureType == FeatureType.Stop ? (bool?)GetSafeValue("opSuccess", quantumEvent.options) : null,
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

            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
