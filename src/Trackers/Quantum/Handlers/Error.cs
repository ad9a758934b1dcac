/*
 * Records an error event. SetState may update the current feature from the event options, then
 * checks the type of the appErrorExtras option. It then saves fresh state details to the state
 * manager and to the event. GetMessage builds a message with fixed application and error labels,
 * the error fields and an API section. The type check in SetState lets GetMessage cast
 * appErrorExtras without an invalid-cast failure, so SetState should run first.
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
    public class Error : HandlerBase, IHandler
    {
        public Error() { }

        public Error(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            StateDetails newState = base.CreateStateInstance();

            Models.States.Feature newFeature = new Models.States.Feature
            {
                Name = (string)GetSafeValue("msgFeatureName", quantumEvent.options),
                FeatureType = (string)GetSafeValue("msgFeatureType", quantumEvent.options),
                FeatureStepName = (string)GetSafeValue("msgFeatureStepName", quantumEvent.options),
            };

            // Feature fields are applied only when IsEmpty reports false and a feature is already
            // stored; a new feature is never created here.
            if (!newFeature.IsEmpty())
            {
                Models.States.Feature feature = (Models.States.Feature)(stateManager.GetState(StateType.Feature));

                if (feature != null)
                {
                    // Only name, type and step name are overwritten, so the stored feature keeps
                    // the NumberOfSteps and TransactionID it was given at Start. The event gets a
                    // clone, so later edits to the stored feature leave it as it is.
                    feature.Name = newFeature.Name;
                    feature.FeatureType = newFeature.FeatureType;
                    feature.FeatureStepName = newFeature.FeatureStepName;
                    quantumEvent.SetState((Models.States.Feature)feature.Clone());
                }
            }

            //
            // Validate the data
            //

            var errorExtras = GetSafeValue("appErrorExtras", quantumEvent.options);

            // A null value passes; any other object must be a Dictionary<string, string>. The
            // check runs before any state details are saved, so a bad value throws before the
            // state manager receives newState.
            if (errorExtras != null)
            {
                if (!(errorExtras is Dictionary<string, string>))
                {
                    throw new Exception("appErrorExtras has an invalid type!");
                }
            }

            //
            // Save off the state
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

        /// <summary>
        /// The message is always reported as triggered by the application, in the error category,
        /// with Success false, whatever the options say.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // Feature comes from the event state set in SetState, so it is present only when an
            // existing feature was updated there.
            var quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "application",
                        Cateogry = "error",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = ((Models.States.Feature)quantumEvent.GetState(StateType.Feature))
                    },
                    State = ((StateDetails)quantumEvent.GetState(StateType.StateDetails)),
                    Application = new Application
                    {
                        Error = new Models.Error
                        {
                            ErrorMessage = (string)GetSafeValue("appErrorMessage", quantumEvent.options),
                            ErrorType = (string)GetSafeValue("appErrorType", quantumEvent.options),
                            ErrorCode = (string)GetSafeValue("appErrorCode", quantumEvent.options),
                            ClientErrorCode = (string)GetSafeValue("appClientErrorCode", quantumEvent.options),
                            ErrorExtras = (Dictionary<string, string>)GetSafeValue("appErrorExtras", quantumEvent.options),
                        },
                        Api = CreateApiInstance(quantumEvent.options)
                    },
                    Operation = new Operation
                    {
                        Success = false
                    }
                }
            };

            quantumMessage.MessageDetails.Message.Context = (string) GetSafeValue("msgContext", quantumEvent.options);

            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
