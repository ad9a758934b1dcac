/*
 * Records an application-activity event: SetState copies page, account, campaign and promotion
 * values from the event's options into tracked state and onto the event, and GetMessage turns that
 * event into an outgoing message. SetState updates the StateManager's stored StateDetails and uses
 * the stored Account when there is one. It attaches clones of StateDetails and of any Feature
 * state to the event, then builds the Visit with an optional Promotion and BuyFlow. GetMessage
 * fills its state from the StateDetails clone that SetState attached, so SetState must run on an
 * event before GetMessage. The message's state also gets clones of the stored Search and View
 * states, and ProcessMessage is applied before the message is returned.
 */
using System;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Constants;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;
using DorneRen.Core.Data.Trackers.Quantum.Models;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;
using DorneRen.Core.Data.Trackers.Quantum.Utils;
using Account = DorneRen.Core.Data.Trackers.Quantum.Models.States.Account;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    /// <summary>
    /// Handler for application events; it declares no fields and works through the stateManager and
    /// context it passes to HandlerBase.
    /// </summary>
    public class ApplicationActivity : HandlerBase, IHandler
    {
        public ApplicationActivity()
        {
        }

        public ApplicationActivity(StateManager stateManager, Context context) : base(stateManager, context)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            //Retrieve state information to be tracked. 
            StateDetails stateDetails = CreateStateInstance(null);
            // CreateStateInstance is called with null rather than a state name. Element and
            // campaign values can only be filled in when there is a current page, so a missing
            // View or CurrentPage stops the event with a NullReferenceException carrying
            // General.PAGE_VIEW_NULL.
            if (stateDetails?.View?.CurrentPage == null)
                throw new NullReferenceException(General.PAGE_VIEW_NULL);

            // An existing Elements object is reused, so any of its other fields stay as they are
            // and only Name, ElementUrl and ElementStringValue are overwritten below.
            if (stateDetails.View.CurrentPage.Elements == null)
            {
                stateDetails.View.CurrentPage.Elements = new Elements
                {
                    Name = (string)GetSafeValue("currPageElemUiName", quantumEvent.options),
                    ElementStringValue = (string) GetSafeValue("currPageElemStrValue", quantumEvent.options)
                };
            }
            else
            {
                stateDetails.View.CurrentPage.Elements.Name =
                    (string) GetSafeValue("currPageElemUiName", quantumEvent.options);
            }

            // These two assignments run after both branches, so a newly built Elements also gets
            // its URL, and ElementStringValue ends up with the same option value either way.
            stateDetails.View.CurrentPage.Elements.ElementUrl =
                (string) GetSafeValue("currPageElemUrl", quantumEvent.options);
            stateDetails.View.CurrentPage.Elements.ElementStringValue =
                (string) GetSafeValue("currPageElemStrValue", quantumEvent.options);


            // When no Account is stored, a new one is built and attached only to the event. It is
            // not passed to stateManager.SetState here, so the StateManager still holds no Account
            // afterwards.
            Account account = (Account) stateManager.GetState(Enums.StateType.Account);
            if (account == null)
            {
                account = new Account
                {
                    AccountDetails = new AccountDetails
                    {
                        BillingAmountDueSource =
                            (string) GetSafeValue("amountDueSource", quantumEvent.options)
                    }
                };
                quantumEvent.SetState(account);
            }
            else
            {
                // A stored Account may lack AccountDetails; creating one here keeps the
                // assignments after the if/else from dereferencing null.
                if (account.AccountDetails == null)
                {
                    account.AccountDetails = new AccountDetails();
                }

                account.AccountDetails.BillingAmountDueSource =
                    (string) GetSafeValue("amountDueSource", quantumEvent.options);
            }
            // These run for a new or a stored Account alike. Each cast throws InvalidCastException
            // if the options hold a value of another type under that key.
            account.AccountDetails.BillingStatus =
                (string) GetSafeValue("accountDetailsBillStatus", quantumEvent.options);
            account.AccountDetails.AutoPayStatus =
                (string) GetSafeValue("accountDetailsAutoPayStatus", quantumEvent.options);
            account.AccountDetails.StatementMethod =
                (string) GetSafeValue("accountDetailsStatementMethod", quantumEvent.options);
            account.AccountDetails.AppointmentScheduled =
                (bool?) GetSafeValue("accountDetailsApptScheduled", quantumEvent.options);


            // Same pattern as Elements: PageSection is created only when it is absent, and only
            // the campaign id is overwritten.
            if(stateDetails.View.CurrentPage.PageSection == null)
            {
                stateDetails.View.CurrentPage.PageSection = new Models.Section();
            }
            stateDetails.View.CurrentPage.PageSection.OnSiteCampaignID = 
                (string)GetSafeValue("onSiteCampaignId", quantumEvent.options);
            
            // Feature state is copied onto the event as a clone and left unchanged in the
            // StateManager; GetMessage reads it back from the event for Message.Feature.
            Models.States.Feature feature = (Models.States.Feature) stateManager.GetState(Enums.StateType.Feature);
            if (feature != null) {
                quantumEvent.SetState((Models.States.Feature)feature.Clone());
            }
            // The updated StateDetails is stored first and a clone is attached afterwards, so
            // later changes to the stored state do not alter what this event reports.
            stateManager.SetState(stateDetails);
            quantumEvent.SetState((StateDetails) stateDetails.Clone());
            // Visit must be assigned before the promotion block, which writes into
            // quantumEvent.Visit.Promotion.
            quantumEvent.Visit = CreateVisitInstance(context);

            Promotion promotion = new Promotion
            {
                StartDate = (long?) GetSafeValue("promoStartDate", quantumEvent.options),
                EndDate = (long?) GetSafeValue("promoEndDate", quantumEvent.options),
                OfferID = (string) GetSafeValue("offerId", quantumEvent.options),
                PromotionID = (string) GetSafeValue("promoId", quantumEvent.options),
                PromotionType = (string) GetSafeValue("promoType", quantumEvent.options)
            };
            // Buy-flow values are read only inside this block, so buy-flow flags in the options
            // are dropped whenever isEmpty reports the promotion as empty.
            if (!promotion.isEmpty())
            {
                quantumEvent.Visit.Promotion = promotion;

                BuyFlow buyflow = new BuyFlow
                {
                    isEligible = (bool?) GetSafeValue("buyflowEligible", quantumEvent.options),
                    isBlacklistedFromFreePreview =
                        (bool?) GetSafeValue("blacklistedFromFreePreview", quantumEvent.options),
                    isBlacklistedFromFreeTrial =
                        (bool?) GetSafeValue("blacklistedFromFreeTrial", quantumEvent.options),
                    isHouseholdFoundInMarketingFile = (bool?) GetSafeValue(
                        "householdFoundInMarketingFile", quantumEvent.options),
                    isTargetedOfferFound =
                        (bool?) GetSafeValue("targetedOfferFound", quantumEvent.options),
                    isRequestedFreePreviewDisabled = (bool?) GetSafeValue("requestedFreePreviewDisabled",
                        quantumEvent.options),
                    isRequestedOfferMatchedTargeted = (bool?) GetSafeValue("requestedOfferMatchedTargeted",
                        quantumEvent.options),
                    isRequestedOfferIsReturned =
                        (bool?) GetSafeValue("requestedOfferIsReturned", quantumEvent.options)
                };
                // A non-empty BuyFlow is nested under the promotion that was just attached, never
                // directly under the Visit.
                if (!buyflow.isEmpty())
                {
                    quantumEvent.Visit.Promotion.BuyFlow = buyflow;
                }
            }
        }

        /// <summary>
        /// The message Name comes from the event type and Category is fixed to "application". State
        /// is the StateDetails clone that SetState attached, and the steps below extend it.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
        
            QuantumMessage mssg = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails()
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = (string) GetSafeValue("msgTriggeredBy", quantumEvent.options),
                        Cateogry = "application",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = (Models.States.Feature) quantumEvent.GetState(Enums.StateType.Feature)
                    },
                    State = (StateDetails) quantumEvent.GetState(Enums.StateType.StateDetails),
                    Operation = new Operation()
                    {
                        Success = (bool?) GetSafeValue("opSuccess", quantumEvent.options),
                        OperationType = (string) GetSafeValue("opType", quantumEvent.options)
                    }
                }
            };
            
            // The third-party block is added only when at least one of the two ids is non-null.
            // With only a session id present, the requester id is passed to OperationThirdParty as
            // null.
            string accRequesterId = (string) GetSafeValue("operationThirdPtyAccRequesterId", quantumEvent.options);
            string sessionId = (string) GetSafeValue("operationThirdPtySessionId", quantumEvent.options);
            if ((accRequesterId != null) || (sessionId != null))
            {
                mssg.MessageDetails.Operation.ThirdParty = new OperationThirdParty(accRequesterId, sessionId);
            }
            
            mssg.VenonaEvent = quantumEvent;
            
            // Search and View are read from the StateManager when the message is built, not from
            // the event, and are cloned onto the message's state. If either is absent, that field
            // keeps whatever the StateDetails clone already held.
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

            // The message context is set last, after the state overlays and before ProcessMessage
            // sees the message.
            mssg.MessageDetails.Message.Context = (string)GetSafeValue("msgContext", quantumEvent.options);

            ProcessMessage(mssg);

            return mssg;
        }
    }
}
