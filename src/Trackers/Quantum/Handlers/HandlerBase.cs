/*
 * Shared base for the Quantum event handlers. It holds the StateManager and Context that
 * subclasses use, and supplies the steps their SetState and GetMessage methods combine. A typical
 * SetState calls CreateStateInstance, which advances the stored Transition and derives a new
 * StateDetails from the previous one. It then stores that state itself and calls
 * CreateVisitInstance to gather the session-level states into a Visit. GetMessage implementations
 * finish the message with ProcessMessage, while GetHandler maps each EventType to its handler and
 * GetSafeValue and CreateApiInstance read the loosely typed event options.
 */
namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.Common;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;
    using DorneRen.Core.Data.Trackers.Quantum.Models.States;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Managers;

    /// <summary>
    /// Common handler class
    /// </summary>
    public class HandlerBase
    {
        /// <summary>
        /// Quantum state manager
        /// </summary>
        protected StateManager stateManager;

        /// <summary>
        /// Quantum context
        /// </summary>
        protected Context context;

        /// <summary>
        /// Default constructor
        /// </summary>
        public HandlerBase()
        {
        }

        /// <summary>
        /// Common handler Constructor
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        public HandlerBase(StateManager stateManager)
        {
            // With this constructor the context field stays null, so handlers that pass
            // this.context to CreateVisitInstance keep the visit-level experiment and variant ids.
            this.stateManager = stateManager;
        }

        /// <summary>
        /// Common handler constructor
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        public HandlerBase(StateManager stateManager, Context context)
        {
            this.stateManager = stateManager;
            this.context = context;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Visit"/> class.
        /// Also sets the data in the <see cref="Visit"/> from the states.
        /// </summary>
        protected Visit CreateVisitInstance(Context context)
        {
            // A fresh Visit is built on every call; the VisitDetails state must already be stored,
            // since its fields are read below without a null check.
            Visit visit = new Visit();
            VisitDetails visitState = (VisitDetails)this.stateManager.GetState(StateType.VisitDetails);            

            // SET VISIT DETAILS
            visit.VisitID = visitState.VisitID;
            visit.PreviousVisitID = visitState.PreviousVisitID;
            visit.AppSessionID = visitState.AppSessionID;
            // These two arrays are only defaults; the context check below replaces both of them
            // when the context carries either tag.
            visit.ExperimentUuids = visitState.ExperimentUuids;
            visit.VariantUuids = visitState.VariantUuids;
            visit.StartTimestamp = visitState.StartTimestamp;
            visit.FirstLaunch = visitState.FirstLaunch;

            // READ STATES FORM STATE MANAGER AND SET THEM TO VISIT OBJECT
            visit.Device = (Models.States.Device)this.stateManager.GetState(StateType.Device);
            // Unlike Device, ApplicationDetails and Account, the Connection state goes through
            // Clone, and it is read without a null check, so a Connection state must already be
            // stored.
            visit.Connection = (Models.States.Connection)this.stateManager.GetState(StateType.Connection).Clone();
            visit.ApplicationDetails = (Models.States.ApplicationDetails)this.stateManager.GetState(StateType.ApplicationDetails);
            visit.Account = (Models.States.Account)this.stateManager.GetState(StateType.Account);

            var login = (Models.States.Login)this.stateManager.GetState(StateType.Login);
            // Login may be absent, so it is cloned only when present and Visit.Login is otherwise
            // left unset.
            if (login != null)
            {
                visit.Login = (Models.States.Login)login.Clone();
            }

            // If the context carries either tag, both arrays are replaced from the context, so an
            // untagged one becomes null: with only ExperimentUuids tagged, VariantUuids ends up
            // null even if the visit state had values. A null context, as from the two-argument
            // GetHandler, keeps the visit-state values.
            if (context != null && (context.GetTagValue(TagType.VariantUuids) != null || context.GetTagValue(TagType.ExperimentUuids) != null))
            {
                // Tag values must be string arrays or null; any other type throws
                // InvalidCastException here.
                visit.ExperimentUuids = (string[])context.GetTagValue(TagType.ExperimentUuids);
                visit.VariantUuids = (string[])context.GetTagValue(TagType.VariantUuids);
            }

            // User and PermissionSettings, like Device and Account, are assigned as GetState
            // returns them, without Clone.
            visit.User = (Models.States.User)this.stateManager.GetState(StateType.User);
            visit.PermissionSettings = (Models.States.PermissionSettings)this.stateManager.GetState(StateType.PermissionSettings);

            return visit;
        }

        /// <summary>
        /// Creates a new state transition
        /// </summary>
        /// <param name="stateName">State name</param>
        /// <returns>New Quantum transition object</returns>
        private Models.States.Transition CreateTransition(string stateName)
        {
            // Advances the stored Transition. A new name moves the old name into Previous, a null
            // name reuses the current transition as is, and the same name leaves it untouched.
            // Example: stored Name navigating with stateName appInitializing gives Previous
            // navigating and Name appInitializing.
            Models.States.Transition newTransitionState = null;

            // GET TRANSITION STATE FROM STATE MANAGER
            newTransitionState = (Models.States.Transition)this.stateManager.GetState(StateType.Transition);
            // With no stored transition there is no name to fall back on, so a null stateName
            // cannot produce one.
            if(newTransitionState == null && stateName == null)
            {
                throw new Exception("Cannot initialize state transition with an empty stateName value");
            }

            if(stateName == null)
            {
                // A null stateName, the default of CreateStateInstance, keeps the current Name and
                // Previous unchanged.
                return newTransitionState;
            }

            if(newTransitionState == null)
            {
                // On the first transition it is stored at once; because its Name equals stateName,
                // it is returned below with Previous left null.
                newTransitionState = new Models.States.Transition()
                {
                    Name = stateName
                };

                this.stateManager.SetState(newTransitionState);
            }

            // IF BOTH ARE SAME (DOING THIS INCASE OF ERROR STATE -> ERROR STATE)
            if (newTransitionState.Name == stateName)
            {
                return newTransitionState;
            }
            
            // This updates the object GetState returned; this branch makes no SetState call.
            newTransitionState.Previous = newTransitionState.Name;
            newTransitionState.Name = stateName;

            return newTransitionState;
        }

        /// <summary>
        /// Creates a new quantum state object
        /// </summary>
        /// <param name="stateName">State name</param>
        /// <returns>Quantum state object</returns>
        protected StateDetails CreateStateInstance(string stateName = null)
        {
            // Derives a new StateDetails from the stored one but does not store it; callers must
            // pass the result to SetState themselves, as the handlers' SetState methods do.
            StateDetails previousState;

            // CREATE OR READ TRANSITION STATE
            Models.States.Transition transition = this.CreateTransition(stateName);

            // GET STATE FROM STATE MANAGER TO SET PREVIOUS STATE
            previousState = (StateDetails)this.stateManager.GetState(StateType.StateDetails);

            // EntryTimestamp uses local time and also serves as the previous state's ExitTimestamp
            // below.
            StateDetails newState = new StateDetails()
            {
                Name = transition.Name,
                EntryTimestamp = DateTime.Now
            };

            // IF previousState IS NOT NULL
            if (previousState != null)
            {
                // The previous name comes from the transition's Previous, not from
                // previousState.Name. After a repeated name such as navigating to navigating, it
                // therefore still holds the name from before the first navigating.
                newState.PreviousState = new PreviousState()
                {
                    Name = transition.Previous,
                    EntryTimestamp = previousState.EntryTimestamp,
                    ExitTimestamp = newState.EntryTimestamp
                };

                // View and Search carry over through Clone. When there was no previous state they
                // stay null, which is why handlers create a View when it is missing.
                if (previousState.View != null)
                {
                    newState.View = (Models.States.View)previousState.View.Clone();
                }

                if (previousState.Search != null)
                {
                    newState.Search = (Models.States.Search)previousState.Search.Clone();
                }

                // Referrer is assigned without Clone.
                newState.Referrer = previousState.Referrer;
            }

            return newState;
        }

        /// <summary>
        /// Process quantum event
        /// </summary>
        /// <param name="quantumMessage">Quantum message object to be modfied</param>
        protected void ProcessMessage(QuantumMessage quantumMessage)
        {
            // READ ANY PROPERTIES FROM FEATURES AND MESSAGE DETAILS
            quantumMessage.MessageDetails.Message.Feature = (Models.States.Feature)quantumMessage.VenonaEvent.StateManager.GetState(StateType.Feature);

            // IF FEATURE IS NOT NULL FOR THIS MESSAGE AND FEEDBACK IS NOT NULL, CREATE AN INSTANCE AND SET IT
            if(quantumMessage.MessageDetails.Message.Feature != null)
            {
                // The Feature was just read from the event's own StateManager, replacing any
                // Feature the handler put on the message; MessageDetails and Message must already
                // exist. Operation and UserEntry are created only when missing, so values already
                // set on them are kept.
                if(quantumMessage.MessageDetails.Operation == null)
                {
                    quantumMessage.MessageDetails.Operation = new Operation();
                }

                if(quantumMessage.MessageDetails.Operation.UserEntry == null)
                {
                    quantumMessage.MessageDetails.Operation.UserEntry = new UserEntry();
                }

                // Feedback and Category are copied only when the feature has them, so null feature
                // values never clear existing user entry values.
                if (quantumMessage.MessageDetails.Message.Feature.UserFeedback != null)
                {
                    quantumMessage.MessageDetails.Operation.UserEntry.Feedback = quantumMessage.MessageDetails.Message.Feature.UserFeedback;
                }

                if(quantumMessage.MessageDetails.Message.Feature.UserCategory != null)
                {
                    quantumMessage.MessageDetails.Operation.UserEntry.Category = quantumMessage.MessageDetails.Message.Feature.UserCategory;
                }
            }

            // Copied on every call, whether or not a Feature state exists.
            quantumMessage.MessageDetails.Message.TimeSinceLastEventMs = quantumMessage.VenonaEvent.TimeSinceLastEventMs;
        }

        /// <summary>
        /// Gets the corresponding handler object from the message type
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        /// <param name="eventType">Type of event</param>
        /// <returns>Handler object</returns>
        public static IHandler GetHandler(StateManager stateManager, EventType eventType)
        {
            // Handlers built through this overload get a null context, so CreateVisitInstance
            // keeps the visit-state experiment and variant ids.
            return GetHandler(stateManager, null, eventType);
        }

        /// <summary>
        /// Gets the corresponding handler object from the message type
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        /// <param name="context">Context object</param>
        /// <param name="eventType">Type of event</param>
        /// <returns>Handler object</returns>
        public static IHandler GetHandler(StateManager stateManager, Context context, EventType eventType)
        {
            // Each call builds a new handler. Event types not listed fall to the default and yield
            // null, so callers must check the result before calling SetState or GetMessage.
            switch (eventType)
            {
                case EventType.StartSession:
                    return new Initialization(stateManager, context);
                case EventType.LoginStart:
                    // The four login-related events share the Authentication handler and differ
                    // only by LoginType.
                    return new Authentication(stateManager, LoginType.Start, context);
                case EventType.LoginStop:
                    return new Authentication(stateManager, LoginType.Stop, context);
                case EventType.Logout:
                    return new Authentication(stateManager, LoginType.Logout, context);
                case EventType.InVisitOauthRefresh:
                    return new Authentication(stateManager, LoginType.InVisitAuth, context);
                case EventType.ApiCall:
                    return new ApiCall(stateManager, context);
                case EventType.SelectAction:
                    return new SelectAction(stateManager, context);
                case EventType.PageView:
                    return new PageView(stateManager, context);
                case EventType.ModalView:
                    return new ModalView(stateManager, ModalType.View, context);
                case EventType.ModalCancel:
                    return new ModalView(stateManager, ModalType.Cancel, context);
                case EventType.ModalClose:
                    return new ModalView(stateManager, ModalType.Close, context);
                case EventType.Searched:
                    // Searched and SearchClosed both use Search; the flag is true only for
                    // SearchClosed.
                    return new Search(stateManager, false, context);
                case EventType.SearchClosed:
                    return new Search(stateManager, true, context);
                case EventType.Error:
                    return new Error(stateManager, context);
                case EventType.DeviceConfigSet:
                case EventType.UserConfigSet:
                    // Both config events share one case, and the ternary picks the Device or User
                    // config type.
                    return new ConfigSet(stateManager, eventType == EventType.DeviceConfigSet ? ConfigSetType.Device : ConfigSetType.User, context);
                case EventType.ApplicationActivity:
                    return new ApplicationActivity(stateManager, context);
                case EventType.UserFeedback:
                    return new Feedback(stateManager, context);
                case EventType.FeatureStart:
                    return new Feature(stateManager, FeatureType.Start, context);
                case EventType.FeatureStop:
                    return new Feature(stateManager, FeatureType.Stop, context);
                case EventType.DeepLinkStart:
                    return new DeepLink(stateManager, DeepLinkType.Start, context);
                case EventType.DeepLinkStop:
                    return new DeepLink(stateManager, DeepLinkType.Stop, context);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates the API details of a message from the appApi options
        /// </summary>
        /// <param name="options">Options of the event</param>
        /// <returns>API details</returns>
        protected Api CreateApiInstance(Dictionary<string, object> options)
        {
            // Every property is read through GetSafeValue, so absent option keys leave the
            // property null. Each stored value must be boxed as exactly the cast type: for
            // example, a boxed long under appApiResponseTimeMs throws InvalidCastException when
            // unboxed to int?.
            return new Api
            {
                ApiCached = (bool?)GetSafeValue("appApiCached", options),
                ApiCategory = (string)GetSafeValue("appApiCat", options),
                ApiName = (string)GetSafeValue("appApiName", options),
                DataCenter = (string)GetSafeValue("appApiDataCenter", options),
                QueryParameters = (string)GetSafeValue("appApiQueryParameters", options),
                ReportedHeaders = (string)GetSafeValue("apiReportedHeaders", options),
                ResponseCode = (string)GetSafeValue("appApiResponseCode", options),
                ServiceResult = (string)GetSafeValue("appApiServiceResult", options),
                ResponseText = (string)GetSafeValue("appApiResponseText", options),
                ResponseTimeMs = (int?)GetSafeValue("appApiResponseTimeMs", options),
                Host = (string)GetSafeValue("appApiHost", options),
                Path = (string)GetSafeValue("appApiPath", options),
                HttpVerb = (string)GetSafeValue("appApiHttpVerb", options),
                MaxRetryCount = (int?)GetSafeValue("appApiRetryCnt", options),
                TraceId = (string)GetSafeValue("appApiTraceId", options),
                ReponseSize = (int?)GetSafeValue("appApiResponseSize", options),
                Retry = (bool?)GetSafeValue("appApiRetry", options),
                RetryCount = (int?)GetSafeValue("appApiRetryCnt", options),
                WillRetry = (bool?)GetSafeValue("appApiWillRetry", options)
            };
        }

        /// <summary>
        /// Safely reads a key from the dictionary
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="dictionary">Dictionary</param>
        /// <returns>Value for the key, or null when the key is missing</returns>
        protected object GetSafeValue(string key, Dictionary<string, object> dictionary)
        {
            // The dictionary itself must not be null. A key present with a null value also returns
            // null, so callers cannot tell it apart from a missing key.
            if (!dictionary.ContainsKey(key))
            {
                return null;
            }

            return dictionary[key];
        }
    }
}
