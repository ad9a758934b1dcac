/*
 * Tracks the login life cycle. Each handler instance is fixed to one LoginType at construction,
 * and SetState uses it to choose how the Login, UserEntry, Account and User states change in the
 * StateManager. Start records when logging in began and what the user entered; Stop records the
 * outcome and account data; InVisitAuth records an expiry time; Logout drops the Login state.
 * Afterwards SetState stores the StateDetails, attaches clones of it and of any Login to the
 * event, and builds the Visit, which GetMessage turns into an "authentication" message. A static
 * semaphore makes SetState calls from all instances run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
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
    public class Authentication : HandlerBase, IHandler
{
        
        /// <summary>
        /// Read by both SetState and GetMessage. The property is publicly settable, so changing it
        /// after construction changes which branch and which message fields apply.
        /// </summary>
        public LoginType LoginType { get; set; }
        /// <summary>
        /// The semaphore is static with one permit, so it is shared by every Authentication
        /// instance and SetState runs one call at a time across all of them. GetMessage does not
        /// take it.
        /// </summary>
        private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1);

        public Authentication()
        {
        }

        public Authentication(StateManager stateManager, LoginType loginType, Context context) : base(stateManager, context)
        {
            // Unknown is the default value, so an unset login type is rejected here rather than
            // failing later in SetState.
            if (loginType == LoginType.Unknown)
                throw new Exception("LoginType was not set for handler.");
            
            LoginType = loginType;
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            Login login = null;
            try
            {
                // Wait sits inside the try, so the finally block releases the permit even when a
                // branch throws, for example the default case.
                semaphoreSlim.Wait();

                //Retrieve state information to be tracked. 
                StateDetails stateDetails;
                switch (LoginType)
                {
                    case LoginType.Start:
                        // "authenticating" is used only for a login that has begun; every other
                        // branch passes "navigating".
                        stateDetails = CreateStateInstance("authenticating");
                        
                        login = (Login) stateManager.GetState(Enums.StateType.Login);
                    
                        // An existing Login is kept as it is, so a repeated Start keeps the
                        // earlier LoginStartedTimestamp and the current FailedAttempts count.
                        if (login == null)
                        {
                            login = new Login
                            {
                                LoginStartedTimestamp = DateTime.Now
                            };
                        }
                        
                        // The entry is stored so that GetMessage can attach a clone of it to the
                        // Operation.
                        UserEntry userEntry = new UserEntry
                        {
                            Text = (string)GetSafeValue("opUserText", quantumEvent.options),
                            EntryType = (string)GetSafeValue("userName", quantumEvent.options),
                        };

                        stateManager.SetState(login);
                        stateManager.SetState(userEntry);

                        break;
                    case LoginType.Stop:
                        // Writing msgTriggeredBy into the options makes GetMessage's lookup of the
                        // same key report "application" for this event, replacing any value the
                        // caller supplied.
                        quantumEvent.options["msgTriggeredBy"] = "application";
                        stateDetails = CreateStateInstance("navigating");
                        
                        login = (Login) stateManager.GetState(Enums.StateType.Login);
                        // With no Login stored, for example a Stop with no earlier Start, no
                        // account, completion time or user is recorded, only the navigating state.
                        if (login != null)
                        {

                            // A fresh Account replaces the stored one, so account fields missing
                            // from these options are not carried over from the earlier Account.
                            Account account = new Account
                            {
                                AccountNumber = (string)GetSafeValue("accountNumber", quantumEvent.options),
                                AccountDetails = new AccountDetails
                                {
                                    Mso = (string)GetSafeValue("accountDetailsMso", quantumEvent.options),
                                    ServiceSubscriptions = 
                                        (Dictionary<string, string>)GetSafeValue("serviceSubscriptions", quantumEvent.options)
                                },
                                System = (string)GetSafeValue("accountSystemSys", quantumEvent.options),
                                SystemAgent = (string)GetSafeValue("accountSystemAgent", quantumEvent.options),
                                AccountBillingDivision = (string)GetSafeValue("accountBillingDivision", quantumEvent.options),
                                AccountBillingDivisionID = (string)GetSafeValue("accountBillingDivisionId", quantumEvent.options),
                                AccountBillingID = (string)GetSafeValue("accountBillingId", quantumEvent.options),
                                SystemPrincipal = (string)GetSafeValue("accountSystemPrin", quantumEvent.options),
                                AccountCompany = (string)GetSafeValue("accountCompany", quantumEvent.options),
                                AccountFranchise = (string)GetSafeValue("accountFranchise", quantumEvent.options),
                                AccountSiteID = (string)GetSafeValue("accountSiteId", quantumEvent.options),
                                PaymentRestrictions = (Dictionary<string, string>)GetSafeValue("paymentRestrictions", quantumEvent.options)
                            };


                            stateManager.SetState(account);
                            // The outcome is written to the Login object fetched above; it is not
                            // passed to stateManager.SetState again.
                            login.LoginCompletedTimestamp = DateTime.Now;

                            // A missing or null opSuccess counts as a failed login.
                            if ((bool?) GetSafeValue("opSuccess", quantumEvent.options) != true)
                            {
                                login.LoggedIn = false;
                                // Example: two failed Stop events in a row take FailedAttempts
                                // from 0 to 2, and a successful one then resets it to 0.
                                login.FailedAttempts += 1;
                            }
                            else
                            {
                                login.LoggedIn = true;
                                login.FailedAttempts = 0;
                            }
                            // The role is stored as a new User, replacing any earlier User state.
                            User user = new User
                            {
                                Role = (string) GetSafeValue("userRole", quantumEvent.options)
                            };
                            stateManager.SetState(user);
                        }
                        break;
                    case LoginType.InVisitAuth:
                        quantumEvent.options["msgTriggeredBy"] = "application";
                        stateDetails = CreateStateInstance("navigating");
                        
                        login = (Login) stateManager.GetState(Enums.StateType.Login);
                        // This branch expects a Login to be stored already. The cast to DateTime?
                        // requires the loginCompletedTs option to hold a DateTime or null.
                        login.OAuthExpirationTimestamp = (DateTime?) GetSafeValue("loginCompletedTs", quantumEvent.options);
                        break;
                    case LoginType.Logout:
                        stateDetails = CreateStateInstance("navigating");
                        // login stays null in this branch, so no Login clone is attached to the
                        // event below.
                        stateManager.RemoveState(Enums.StateType.Login);
                        break;
                    default:
                        throw new Exception("Invalid LoginType: [" + LoginType.ToString());
                }
                // This runs for every branch that did not throw, storing the state chosen above.
                stateManager.SetState(stateDetails);
            
                quantumEvent.SetState((StateDetails) stateDetails.Clone());
                if (login != null)
                {
                    // The event carries a clone, so later changes to the stored Login do not alter
                    // what this event reports.
                    quantumEvent.SetState((Login) login.Clone());
                }

                quantumEvent.Visit = CreateVisitInstance(context);
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Builds the "authentication" message from the event. It relies on the StateDetails clone
        /// attached by SetState and on the handler's LoginType to decide which operation fields to
        /// report.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // The message gets a clone of the stored UserEntry, so later state changes do not
            // alter it.
            UserEntry userEntry = (UserEntry) stateManager.GetState(Enums.StateType.UserEntry);
            if (userEntry != null)
            {
                userEntry = (UserEntry) userEntry.Clone();
            }
            
            // Success is read from the options only for Stop and is null for other login types.
            // UserEntry is left out on Logout. The Application.Error block is always present, even
            // when both error values are null.
            QuantumMessage mssg = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails()
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = (string) GetSafeValue("msgTriggeredBy", quantumEvent.options),
                        Cateogry = "authentication",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name
                    },
                    State = (StateDetails) quantumEvent.GetState(Enums.StateType.StateDetails),
                    Operation = new Operation()
                    {
                        Success = LoginType != Enums.LoginType.Stop ? null : (bool?) GetSafeValue("opSuccess", quantumEvent.options),
                        OperationType = (string) GetSafeValue("opType", quantumEvent.options),
                        
                        UserEntry = LoginType != Enums.LoginType.Logout ? userEntry : null
                    },
                    Application = new Models.Application()
                    {
                        Error = new Models.Error()
                        {
                            ErrorType = (string)GetSafeValue("appErrorType", quantumEvent.options),
                            ErrorCode = (string)GetSafeValue("appErrorCode", quantumEvent.options)
                        }
                    }
                }
            };
            
            mssg.VenonaEvent = quantumEvent;
            
            // Search and View are cloned from the StateManager onto the message's StateDetails
            // clone, the same overlay that application messages get.
            Models.States.Search search = (Models.States.Search) stateManager.GetState(Enums.StateType.Search);
            if (search != null)
            {
                mssg.MessageDetails.State.Search = (Models.States.Search) search.Clone();
            }
        
            View view = (View) stateManager.GetState(Enums.StateType.View);
            if (view != null)
            {
                mssg.MessageDetails.State.View = (View) view.Clone();
            }
            
            // ProcessMessage runs after all fields, including the overlays, are in place.
            ProcessMessage(mssg);

            return mssg;
        }
    }
}
