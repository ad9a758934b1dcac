/*
 * Handles a page view. SetState enters the navigating state and moves the current page into
 * PreviousePage with its viewing time. It builds the new current page from the event options and
 * the PageDetails event context, and updates the View device, Account details, Device
 * saved-credentials flag and Feature states. It then stores the new StateDetails and attaches a
 * clone and a Visit to the event, and GetMessage turns those into a navigation message finished by
 * ProcessMessage. The Account and Device states must already exist.
 */
using System;
using System.Collections.Generic;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;

    /// <summary>
    /// Page view handler class
    /// </summary>
    public class PageView : HandlerBase, IHandler
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PageView() : base()
        {
        }

        /// <summary>
        /// Page view handler constructor
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        public PageView(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        /// <summary>
        /// Sets the state
        /// </summary>
        /// <param name="quantumEvent">Quantum event</param>
        public void SetState(QuantumEvent quantumEvent)
        {
            // EventContext must be a PageDetails, or InvalidCastException is thrown; its
            // InitTimestamp and PageStatus feed the render details. The options currPageName and
            // currPageAppSection are read with the indexer below, so they must be present or
            // KeyNotFoundException is thrown.
            Models.States.PageDetails pageDetails = (Models.States.PageDetails)quantumEvent.EventContext;

            // CREATE THE NEW STATE FORM PREVIOUS STATE
            Models.States.StateDetails state = base.CreateStateInstance("navigating");

            // IF VIEW STATE IS NULL IN QUANTUM STATE, INITIALIZE IT
            if (state.View == null)
            {
                state.View = new Models.States.View();
            }

            // CURRENT PAGE IS NOT NULL FOR A PAGE VIEW IN CURRENT CONTEXT IS
            // A PAGE RELOAD OPERATION (HITTING F5 IN CHROME)
            if (state.View.CurrentPage != null)
            {
                // A current page carried over from the previous state becomes the previous page,
                // and its viewing time is measured from when it was fully rendered: rendered 2.5 s
                // before this call gives 2500. Its SequenceNumber also sets the new page's number
                // as previous plus one, or 0 when there is none, giving 0, 1, 2 in order. Without
                // a carried-over current page, PreviousePage keeps whatever the cloned View held.
                state.View.PreviousePage = (Models.States.Page)state.View.CurrentPage.Clone();
                state.View.PreviousePage.PageViewTimeMS = (long)(DateTime.Now - state.View.PreviousePage.RenderDetails.FullyRenderedTimestamp)?.TotalMilliseconds;
            }

            // SET CURRENT PAGE
            state.View.CurrentPage = new Models.States.Page()
            {
                Name = (string)quantumEvent.options["currPageName"],
                AppSection = (string)quantumEvent.options["currPageAppSection"],
                Elements = new Models.States.Elements()
                {
                    StandardizedName = (string)GetSafeValue("currPageElemStdName", quantumEvent.options)
                },

                RenderDetails = new Models.States.RenderDetails()
                {
                    IsLazyLoad = false,
                    RenderInitTimestamp = pageDetails.InitTimestamp,
                    FullyRenderedTimestamp = DateTime.Now
                },

                SequenceNumber = state.View.PreviousePage != null ? state.View.PreviousePage.SequenceNumber + 1 : 0,

                Billing = new PageBilling()
                {
                    BillDueDate = (DateTime?)GetSafeValue("billDueDate", quantumEvent.options),
                    BillStartDate = (DateTime?)GetSafeValue("billStartDate", quantumEvent.options),
                    BillEndDate = (DateTime?)GetSafeValue("billEndDate", quantumEvent.options),
                    BillProgress = (int?)GetSafeValue("billProgress", quantumEvent.options),
                    CCVendor = (string)GetSafeValue("ccVendor", quantumEvent.options),
                    PaymentMethod = (string)GetSafeValue("currPagePmtMethod", quantumEvent.options),
                    RecentCharges = (double?) GetSafeValue("recentCharges", quantumEvent.options)
                },

                AdditionalInformation = (string)GetSafeValue("pageViewAdditionalInfo", quantumEvent.options),
                PageTitle = (string)GetSafeValue("currPageTitle", quantumEvent.options),
                TotalAmountDue = (double?)GetSafeValue("totalAmtDue", quantumEvent.options),
                PastDueAmount = (double?)GetSafeValue("pastDueAmt", quantumEvent.options),
                BillerType = (string)GetSafeValue("billerType", quantumEvent.options),
                CurrentBalanceAmount = (double?)GetSafeValue("currentBalAmt", quantumEvent.options),
                PageDisplayType = (string)GetSafeValue("currPagePageDisplayType", quantumEvent.options)
            };

            // SET COMPLETION TIMESTAMP
            if (pageDetails.PageStatus == PageStatus.Complete || pageDetails.PageStatus == PageStatus.CompleteWithErrors)
            {
                // For Complete and CompleteWithErrors the rendered timestamp is taken again here,
                // after the page object has been built.
                state.View.CurrentPage.RenderDetails.FullyRenderedTimestamp = DateTime.Now;
            }

            // Components are set only when the key is present and the event case is not named
            // pageView; the value must be a Dictionary<string, object>[].
            if (quantumEvent.options.ContainsKey("currPageComponents") && quantumEvent.EventCase.Name != "pageView")
            {
                state.View.CurrentPage.Components = (Dictionary<string, object>[])quantumEvent.options["currPageComponents"];
            }

            // The View device is touched only when viewDeviceType is given. MAC address and status
            // are then overwritten too, becoming null if their keys are missing; otherwise the
            // device carried over with the View is kept.
            if (quantumEvent.options.ContainsKey("viewDeviceType"))
            {
                if (state.View.Device == null)
                {
                    state.View.Device = new Models.States.ViewDevice();
                }

                state.View.Device.DeviceType = (string)GetSafeValue("viewDeviceType", quantumEvent.options);
                state.View.Device.MacAddress = (string)GetSafeValue("viewDeviceMacAddress", quantumEvent.options);
                state.View.Device.Status = (string)GetSafeValue("viewDeviceStatus", quantumEvent.options);
            }
            
            // The render status is mapped from the PageDetails status by a shared utility.
            state.View.CurrentPage.RenderDetails.ViewRenderedStatus = Data.Common.Utilities.EnumToPageStatus(pageDetails.PageStatus);

            // UPDATE THE ACCOUNT DETAILS STATE
            Models.States.Account account = (Models.States.Account) this.stateManager.GetState(StateType.Account);
            // Account is used without a null check, so an Account state must exist; Initialization
            // creates one at session start.
            if(account.AccountDetails == null)
            {
                account.AccountDetails = new Models.States.AccountDetails();
            }

            // Each account detail is written only when its key is present, so values from earlier
            // page views persist when later events omit them; appointmentScheduled must be a boxed
            // bool.
            if (quantumEvent.options.ContainsKey("accountDetailsBillStatus"))
            {
                account.AccountDetails.BillingStatus = (string)GetSafeValue("accountDetailsBillStatus", quantumEvent.options);
            }

            if (quantumEvent.options.ContainsKey("accountDetailsAutoPayStatus"))
            {
                account.AccountDetails.AutoPayStatus = (string)GetSafeValue("accountDetailsAutoPayStatus", quantumEvent.options);
            }

            if (quantumEvent.options.ContainsKey("accountDetailsStatementMethod"))
            {
                account.AccountDetails.StatementMethod = (string)GetSafeValue("accountDetailsStatementMethod", quantumEvent.options);
            }

            if (quantumEvent.options.ContainsKey("appointmentScheduled"))
            {
                account.AccountDetails.AppointmentScheduled = (bool?)GetSafeValue("appointmentScheduled", quantumEvent.options);
            }

            // UPDATE THE SAVED CREDENTIALS FLAG OF THE DEVICE STATE
            Models.States.Device deviceState = (Models.States.Device) this.stateManager.GetState(StateType.Device);

            // Unlike the account details, SavedCredentials is overwritten on every page view and
            // becomes null when deviceSavedCreds is absent. The Device state must exist, and both
            // it and Account are changed on the objects GetState returned, with no SetState call.
            deviceState.SavedCredentials = (bool?)GetSafeValue("deviceSavedCreds", quantumEvent.options);

            Models.States.Feature messageFeature = new Models.States.Feature()
            {
                Name = (string)GetSafeValue("msgFeatureName", quantumEvent.options),
                FeatureType = (string)GetSafeValue("msgFeatureType", quantumEvent.options),
                FeatureStepName = (string)GetSafeValue("msgFeatureStepName", quantumEvent.options)
            };

            // As in ModalView, an existing Feature state gets all three fields replaced and a
            // clone goes on the event; no Feature state is created.
            if (!messageFeature.IsEmpty())
            {
                var feature = (Models.States.Feature)this.stateManager.GetState(StateType.Feature);
                if (feature != null)
                {
                    feature.Name = messageFeature.Name;
                    feature.FeatureType = messageFeature.FeatureType;
                    feature.FeatureStepName = messageFeature.FeatureStepName;

                    quantumEvent.SetState((Models.States.Feature)feature.Clone());
                }
            }

            // SET THE STATE AND THE CLONE
            stateManager.SetState(state);
            quantumEvent.SetState((Models.States.StateDetails)state.Clone());

            // SET THE VISIT
            quantumEvent.Visit = base.CreateVisitInstance(this.context);
        }

        /// <summary>
        /// Gets the Quantum message
        /// </summary>
        /// <param name="quantumEvent">Quantum event</param>
        /// <returns>Quantum message</returns>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            // EventCase must be non-null. The Feature read here from the event is later replaced
            // by ProcessMessage with the one from the event's StateManager.
            var message = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails()
                {
                    Message = new Models.Message()
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = (string)GetSafeValue("msgTriggeredBy", quantumEvent.options),
                        Cateogry = "navigation",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = (Models.States.Feature)quantumEvent.GetState(StateType.Feature)
                    },

                    State = (Models.States.StateDetails)quantumEvent.GetState(StateType.StateDetails)
                }
            };

            // msgContext is optional; a missing key gives a null Context.
            message.MessageDetails.Message.Context = (string)GetSafeValue("msgContext", quantumEvent.options);

            // propagate state changes that need to be written after the state machine transitions
            ProcessMessage(message);

            return message;
        }
    }
}
