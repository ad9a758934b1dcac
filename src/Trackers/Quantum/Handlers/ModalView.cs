/*
 * Handles modal view, cancel and close events as navigation. SetState enters the navigating state,
 * sets or clears the modal on its View according to the ModalType given at construction, and
 * updates the stored Feature when the event names one. It then stores the state and attaches a
 * clone and a Visit to the event. GetMessage builds the navigation message from what SetState
 * attached and passes it through ProcessMessage.
 */
namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

    /// <summary>
    /// Modal viwew handler
    /// </summary>
    public class ModalView : HandlerBase, IHandler
    {
        /// <summary>
        /// Modal type
        /// </summary>
        private ModalType modalType;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ModalView()
        {
        }

        /// <summary>
        /// Modal view constructor
        /// </summary>
        /// <param name="stateManager">State manager object</param>
        /// <param name="modalType">Modal type</param>
        /// <param name="context">context</param>
        public ModalView(StateManager stateManager, ModalType modalType, Context context)
            : base(stateManager, context)
        {
            // Fixed for the life of the instance; GetHandler picks View, Cancel or Close from the
            // event type.
            this.modalType = modalType;
        }

        /// <summary>
        /// Sets the state
        /// </summary>
        /// <param name="quantumEvent">Quantum event</param>
        public void SetState(QuantumEvent quantumEvent)
        {
            // Uses the same navigating name as page views, so consecutive modal and page events
            // leave the transition unchanged, and the carried-over View keeps its current page.
            Models.States.StateDetails state = base.CreateStateInstance("navigating");

            // IF VIEW STATE IS NULL IN QUANTUM STATE, INITIALIZE IT
            if (state.View == null)
            {
                state.View = new Models.States.View();
            }

            // IF THIS IS A MODAL VIEW AND NOT MODAL ACTION
            if (modalType == ModalType.View)
            {
                // Only a View event sets the modal; missing option keys leave the matching fields
                // null, and modalLoadTimeMs must be stored as a boxed int.
                state.View.Modal = new Models.States.Modal()
                {
                    Name = (string)GetSafeValue("modalName", quantumEvent.options),
                    Text = (string)GetSafeValue("modalText", quantumEvent.options),
                    ModalType = (string)GetSafeValue("modalType", quantumEvent.options),
                    LoadTimeMs = (int?)GetSafeValue("modalLoadTimeMs", quantumEvent.options)
                };
            }
            else
            {
                // Cancel and Close clear the modal, so the View stored after this event no longer
                // carries it.
                state.View.Modal = null;
            }

            Models.States.Feature messageFeature = new Models.States.Feature()
            {
                Name = (string)GetSafeValue("msgFeatureName", quantumEvent.options),
                FeatureType = (string)GetSafeValue("msgFeatureType", quantumEvent.options),
                FeatureStepName = (string)GetSafeValue("msgFeatureStepName", quantumEvent.options)
            };

            // Feature fields are copied only if IsEmpty reports the message feature as not empty
            // and a Feature state already exists. All three fields are replaced, so an option key
            // left out sets its field to null. No Feature state is created here.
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
            // EventCase must be set on the event, since its Name is read without a null check. The
            // Feature set here is what SetState attached, but ProcessMessage then replaces it with
            // the Feature from the event's StateManager.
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

                    State = (Models.States.StateDetails) quantumEvent.GetState(StateType.StateDetails)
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
