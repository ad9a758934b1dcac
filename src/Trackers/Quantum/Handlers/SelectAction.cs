/*
 * Turns a SelectAction event into analytics data in two steps. SetState requires a current page in
 * the shared state. It saves that state through the StateManager, then attaches to the event a
 * clone carrying the selected element, page section and subsection, plus any feature state
 * refreshed from the event options. GetMessage later reads those attached states back from the
 * event and builds a navigation-category message. Its operation part is filled from option keys
 * for success, toggle state, billing, user entry, preferences, settings and an optional device.
 * SetState is an explicit IHandler implementation, so it can only be called through that
 * interface.
 */
namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using System;
    using System.Collections.Generic;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Constants;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Models.States;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;

    /// <summary>
    /// Handles the SelectAction event.
    /// </summary>
    /// <seealso cref="DorneRen.Core.Data.Trackers.Quantum.Handlers.HandlerBase" />
    /// <seealso cref="DorneRen.Core.Data.Trackers.Quantum.Interfaces.IHandler" />
    public class SelectAction : HandlerBase, IHandler
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectAction"/> class.
        /// </summary>
        public SelectAction()
            : base()
        {
            // Nothing to do here.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectAction"/>
        /// </summary> class.
        /// <param name="stateManager">State manager.</param>
        /// <param name="context">Context.</param>
        public SelectAction(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
            // Nothing to do here.
        }

        /// <summary>
        /// Sets the state.
        /// </summary>
        /// <param name="quantumEvent">Quantum event.</param>
        void IHandler.SetState(QuantumEvent quantumEvent)
        {
            // CreateStateInstance with a null argument supplies the StateDetails this handler
            // works on; the null-conditional checks below allow for it, its View or its
            // CurrentPage being absent.
            StateDetails currentState = this.CreateStateInstance(null);

            if (currentState?.View?.CurrentPage == null)
            {
                // A select action has no page to attach its element to, so the event is rejected
                // with the shared page-view message instead of continuing; callers see a
                // NullReferenceException thrown from SetState.
                throw new NullReferenceException(General.PAGE_VIEW_NULL);
            }

            // Set the state to the state manager
            this.stateManager.SetState(currentState);

            // Clone the current state
            currentState = (StateDetails)currentState.Clone();

            // Add elements to the current stqte
            currentState.View.CurrentPage.Elements = new Elements
            {
                Name = (string)this.GetSafeValue("currPageElemUiName", quantumEvent.options),
                StandardizedName = (string)this.GetSafeValue("currPageElemStdName", quantumEvent.options),
                NumberOfItems = (int?)this.GetSafeValue("currPageElemItemCnt", quantumEvent.options),
                ElementType = (string)this.GetSafeValue("currPageElemType", quantumEvent.options),
                ElementIntValue = (int?)this.GetSafeValue("currPageElemIntValue", quantumEvent.options),
                ElementStringValue = (string)this.GetSafeValue("currPageElemStrValue", quantumEvent.options),
                ElementIndex = (int?)this.GetSafeValue("currPageElemIndex", quantumEvent.options),
                ElementUrl = (string)this.GetSafeValue("currPageElemUrl", quantumEvent.options),
                SelectedOptions = (string[])this.GetSafeValue("currPageElemSelOptions", quantumEvent.options)
            };

            // Can't use stateManager to update PageSection or PageSubSection since they do not maintain state
            currentState.View.CurrentPage.PageSection = new Models.Section
            {
                Name = (string)this.GetSafeValue("currPageSecName", quantumEvent.options),
                Index = (int?)this.GetSafeValue("currPageSecIndex", quantumEvent.options),
                NumberOfItems = (int?)this.GetSafeValue("currPageSecItemCnt", quantumEvent.options),
                DisplayType = (string)this.GetSafeValue("currPageSecDisplayType", quantumEvent.options),
                OnSiteCampaignID = (string)this.GetSafeValue("onSiteCampaignId", quantumEvent.options)
            };
            // Like the elements and section above, the subsection is set only on the clone,
            // because the state manager was given the state before cloning; later events therefore
            // do not inherit these values.
            currentState.View.CurrentPage.PageSubSection = new Models.Section
            {
                Name = (string)this.GetSafeValue("currPageSubsecName", quantumEvent.options),
                Index = (int?)this.GetSafeValue("currPageSubsecIndex", quantumEvent.options),
                NumberOfItems = (int?)this.GetSafeValue("currPageSubsecItemCnt", quantumEvent.options),
                DisplayType = (string)this.GetSafeValue("currPageSubsecDisplayType", quantumEvent.options)
            };

            // Do not need to call stateManager.SetState for Elements and Sections because they don't maintain state
            // Load from the raw options sent in.
            Models.States.Feature provided = new Models.States.Feature
            {
                Name = (string)this.GetSafeValue("msgFeatureName", quantumEvent.options),
                FeatureType = (string)this.GetSafeValue("msgFeatureType", quantumEvent.options),
                FeatureStepName = (string)this.GetSafeValue("msgFeatureStepName", quantumEvent.options)
            };

            // Feedback and category are read here only to copy onto an existing feature state;
            // GetMessage reads the same keys again for the message's user entry.
            string userFeedback = (string)this.GetSafeValue("opUserFeedback", quantumEvent.options);
            string userCategory = (string)this.GetSafeValue("opUserCat", quantumEvent.options);

            // Feature state is touched only when the options give at least part of a feature, as
            // judged by IsEmpty; otherwise this method attaches no feature state to the event.
            if (!provided.IsEmpty())
            {
                // Only a feature state already held by the state manager is updated; if none
                // exists, the provided values are dropped and no feature state is attached, since
                // nothing here creates one.
                Models.States.Feature state = (Models.States.Feature)stateManager.GetState(StateType.Feature);

                if (state != null)
                {
                    // Give it the values based on what was provided, if they even exist
                    state.Name = provided.Name;
                    // Name, type and step name are copied even when null, so a partial set of
                    // options clears the fields not supplied; giving only msgFeatureName leaves
                    // FeatureType and FeatureStepName null.
                    state.FeatureType = provided.FeatureType;
                    state.FeatureStepName = provided.FeatureStepName;

                    // Unlike the three fields above, feedback and category keep their previous
                    // values when the options omit them.
                    if (userFeedback != null)
                    {
                        state.UserFeedback = userFeedback;
                    }

                    if (userCategory != null)
                    {
                        state.UserCategory = userCategory;
                    }

                    // The event gets a clone, so later edits to the state object do not change
                    // what this event's message reports.
                    quantumEvent.SetState((Models.States.Feature)state.Clone());
                }
            }

            // The clone carrying elements and sections becomes the event's StateDetails, which
            // GetMessage reads back as the message State.
            quantumEvent.SetState(currentState);

            // Set the visit
            quantumEvent.Visit = this.CreateVisitInstance(this.context);
        }

        /// <summary>
        /// Gets the message representing this event.
        /// </summary>
        /// <returns>the message</returns>
        /// <param name="quantumEvent">Quantum event.</param>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            QuantumMessage quantumMessage = null;

            // Billing and UserEntry objects are always created, even when none of their option
            // keys are present, while Feature is whatever feature state SetState attached to the
            // event.
            quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new Models.MessageDetails
                {
                    Message = new Models.Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = (string)this.GetSafeValue("msgTriggeredBy", quantumEvent.options),
                        Cateogry = "navigation",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = (Models.States.Feature)quantumEvent.GetState(StateType.Feature)
                    },
                    State = (StateDetails)quantumEvent.GetState(StateType.StateDetails),
                    Operation = new Models.Operation
                    {
                        Success = (bool?)this.GetSafeValue("opSuccess", quantumEvent.options),
                        OperationType = (string)this.GetSafeValue("opType", quantumEvent.options),
                        ToggleState = (bool?)this.GetSafeValue("opToggleState", quantumEvent.options),
                        Billing = new OperationBilling
                        {
                            PaymentDate = (DateTime?)this.GetSafeValue("pmtDate", quantumEvent.options),
                            PaymentDueDate = (DateTime?)this.GetSafeValue("pmtDueDate", quantumEvent.options),
                            PaymentMethod = (string)this.GetSafeValue("pmtMethod", quantumEvent.options),
                            StatementAge = (DateTime?)this.GetSafeValue("statementDate", quantumEvent.options),
                            PaymentAmountUsd = (double?)this.GetSafeValue("pmtAmount", quantumEvent.options)
                        },
                        UserEntry = new Models.UserEntry
                        {
                            Feedback = (string)this.GetSafeValue("opUserFeedback", quantumEvent.options),
                            Category = (string)this.GetSafeValue("opUserCat", quantumEvent.options)
                        },
                        UserPreferencesSelections = (string[])this.GetSafeValue("opUserPrefsSelections", quantumEvent.options),
                        SettingsUpdates = (System.Collections.Generic.Dictionary<string, string>)this.GetSafeValue("opSettingsUpdates", quantumEvent.options)
                    }
                }
            };

            quantumMessage.MessageDetails.Message.Context = (string)this.GetSafeValue("msgContext", quantumEvent.options);

            // Add device (if it exists)
            if (quantumEvent.options.ContainsKey("opDeviceMacAddress"))
            {
                // The device block is added only when the key exists, even if its value is null,
                // so messages without the key carry no Device object at all rather than an empty
                // one.
                quantumMessage.MessageDetails.Operation.Device = new OperationDevice
                {
                    MacAddress = (string)this.GetSafeValue("opDeviceMacAddress", quantumEvent.options)
                };
            }

            this.ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
