/*
 * Handles configuration events for the user or the device. Each instance is fixed to a
 * ConfigSetType, and SetState uses it either to copy account, feature and user-role values from
 * the options into the stored Account and User, or to build a Connection from the context. Both
 * paths then store an "appInitialized" StateDetails, attach clones of it, the Account, any
 * Connection and the updated VisitDetails to the event, and set the Visit. SetState expects an
 * Account and a VisitDetails to be stored already, because both are used without a null check.
 * GetMessage builds an "application" message with no Operation section.
 */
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
using Account = DorneRen.Core.Data.Trackers.Quantum.Models.States.Account;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    public class ConfigSet : HandlerBase, IHandler
    {
        #region Fields

        /// <summary>
        /// User is the type that remains in effect when the parameterless constructor is used.
        /// </summary>
        private ConfigSetType configSetType = ConfigSetType.User;

        #endregion

        public ConfigSet(){}

        public ConfigSet(StateManager stateManager, ConfigSetType configSetType, Context context) : base(stateManager, context)
        {
            // Unknown is the default enum value, so an unset type is rejected here.
            if(configSetType == ConfigSetType.Unknown)
                throw new Exception("ConfigSetType was not set for handler.");

            this.configSetType = configSetType;
        }

        /// <summary>
        /// This method is implemented explicitly, so it can only be called through an IHandler
        /// reference, unlike the public GetMessage.
        /// </summary>
        void IHandler.SetState(QuantumEvent quantumEvent)
        {
            //Retrieve state information to be tracked. 
            StateDetails stateDetails = CreateStateInstance("appInitialized");

            Account account = (Account) stateManager.GetState(Enums.StateType.Account);
            User user = (User) stateManager.GetState(Enums.StateType.User);

            if (user == null)
            {
                // A new user is stored by the User branch below, with its role.
                user = new User();
            }

            Connection connection = null; 
            VisitDetails visitDetails = null;
            switch (configSetType)
            {
                // Each account field is overwritten with whatever the options hold for its key,
                // replacing the earlier value.
                case ConfigSetType.User:
                    // setting of values into states.
                    account.TimeZone = (string)GetSafeValue("accountTimeZone", quantumEvent.options);
                    account.SystemPrincipal = (string)GetSafeValue("accountSystemPrin", quantumEvent.options);
                    account.SystemAgent = (string)GetSafeValue("accountSystemAgent", quantumEvent.options);
                    account.AccountFranchise = (string)GetSafeValue("accountFranchise", quantumEvent.options);
                    account.AccountCompany = (string)GetSafeValue("accountCompany", quantumEvent.options);
                    account.AccountSiteID = (string)GetSafeValue("accountSiteId", quantumEvent.options);
                    account.AccountBillingDivision = (string)GetSafeValue("accountBillingDivision", quantumEvent.options);
                    account.AccountBillingDivisionID = (string)GetSafeValue("accountBillingDivisionId", quantumEvent.options);
                    account.AccountBillingID = (string)GetSafeValue("accountBillingId", quantumEvent.options);
                    account.AccountNumber = (string)GetSafeValue("accountNumber", quantumEvent.options);
                    account.PaymentRestrictions = (Dictionary<string, string>) GetSafeValue("paymentRestrictions", quantumEvent.options);
                    
                    if (account.AccountDetails == null)
                    {
                        account.AccountDetails = new AccountDetails();
                    }
                    account.AccountDetails.Mso = (string)GetSafeValue("accountDetailsMso", quantumEvent.options);
                    account.AccountDetails.ServiceSubscriptions =
                        (Dictionary<string, string>) GetSafeValue("serviceSubscriptions", quantumEvent.options);
                    // SoftDisconnectDate is set to the local time at which the event is handled,
                    // not read from the options.
                    account.AccountDetails.SoftDisconnectDate = DateTime.Now;
                    
                    // AccountFeatures is created only when it is absent, so that AccessibilityMode
                    // can be set on it.
                    if (account.AccountFeatures == null)
                    {
                        account.AccountFeatures = new AccountFeatures();
                    }
                    account.AccountFeatures.AccessibilityMode = (bool?) GetSafeValue("accessibilityMode", quantumEvent.options);
                    
                    account.System = (string)GetSafeValue("accountSystemSys", quantumEvent.options);

                    account.ConfigurationFactors = (string) GetSafeValue("configurationFactors", quantumEvent.options);

                    user.Role = (string) GetSafeValue("userRole", quantumEvent.options);
                    stateManager.SetState(user);
                    break;
                case ConfigSetType.Device:
                    // The Device path leaves the Account and User untouched and only builds a
                    // Connection from the handler's context. The Account is still attached to the
                    // event below.
                    connection = new Connection(context);
                    break;
                default:
                    throw new Exception("Invalid ConfigSetType: [" + configSetType.ToString());
            }
            
            stateManager.SetState(stateDetails);
            quantumEvent.SetState((StateDetails) stateDetails.Clone());
            
            // The Account is attached as a clone for both config types, so later changes to the
            // stored Account do not reach this event.
            quantumEvent.SetState((Account) account.Clone());
            if (connection != null)
            {
                quantumEvent.SetState((Connection) connection.Clone());
            }
            
            // Experiment and variant ids on the stored VisitDetails are replaced each time with
            // whatever the options hold for those keys, and a clone is then attached to the event.
            visitDetails = (VisitDetails) stateManager.GetState(Enums.StateType.VisitDetails);
            visitDetails.ExperimentUuids = (string[]) GetSafeValue("experimentUuids", quantumEvent.options);
            visitDetails.VariantUuids = (string[]) GetSafeValue("variantUuids", quantumEvent.options);
            quantumEvent.SetState((VisitDetails) visitDetails.Clone());

            // The Visit is built last, after every state for this event has been attached.
            quantumEvent.Visit = CreateVisitInstance(context);
        }

        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            
            // TriggeredBy is fixed to "application" whatever the options hold. Unlike the other
            // handlers, no Operation, Application or Search/View overlay is added.
            QuantumMessage mssg = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails()
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "application",
                        Cateogry = "application",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name
                    },
                    State = (StateDetails) quantumEvent.GetState(Enums.StateType.StateDetails)
                }
            };

            ProcessMessage(mssg);

            return mssg;
        }
    }
}
