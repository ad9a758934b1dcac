using System;
using System.Collections.Generic;
using DorneRen.Core.Data.EventHandlers;
using DorneRen.Core.Data.Interfaces;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     VenonaEvent encapsulates info from a given analytical event.
    /// </summary>
    public class QuantumEvent : ModelBase
    {
        /// <summary>
        ///     State Manager instance for this event
        /// </summary>
        public StateManager StateManager;

        /// <summary>
        ///     Event type of this event
        /// </summary>
        public EventType EventType { get; private set; }

        /// <summary>
        ///     Corresponding event case
        /// </summary>
        public EventCase EventCase { get; set; }

        /// <summary>
        ///     Visit model
        /// </summary>
        public Visit Visit { get; set; }

        /// <summary>
        ///     Event context containing received property dictionary from EventManager
        /// </summary>
        public IEventContext EventContext { get; set; }

        /// <summary>
        /// The amount of time that has passed in ms since the last event in this visit 
        /// [or the first eventin this visit for the first event]</summary>
        public int TimeSinceLastEventMs { get; set; }

        /// <summary>
        ///     Options parameter
        /// </summary>
        public Dictionary<string, object> options = new Dictionary<string, object>();

        /// <summary>
        ///     Time of the event creation
        /// </summary>
        public DateTime Timestamp = DateTime.Now;

        /// <summary>
        ///     Event number
        /// </summary>
        public int SequenceNumber = -1;

        /// <summary>
        ///     Overloaded Constructor
        /// </summary>
        public QuantumEvent()
        {
        }

        /// <summary>
        ///     Overloaded Constructor
        /// </summary>
        public QuantumEvent(EventType eventType, EventCase eventCase, Dictionary<string, object> options,
            Context context) : base(context)
        {
            // EventType has a private setter, so this constructor is the only place it can be set;
            // the parameterless one leaves it at its default.
            EventType = eventType;
            EventCase = eventCase;
            // The caller's dictionary is stored by reference, so later AddProperty calls also
            // change the caller's dictionary, and a null argument makes AddProperty throw.
            this.options = options;
            // Only this constructor creates a StateManager; after the parameterless constructor
            // SetState and GetState throw NullReferenceException.
            StateManager = new StateManager();
        }

        /// <summary>
        ///     Initializes an instance of <see cref="QuantumEvent" />
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        ///     Adds a property to options
        /// </summary>
        /// <param name="key">key to dictionary</param>
        /// <param name="value">Object reference</param>
        public void AddProperty(string key, object value)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key and ArgumentNullException
            // on a null key; use the indexer if overwriting is wanted.
            options.Add(key, value);
        }

        /// <summary>
        ///     Sets a model state
        /// </summary>
        public void SetState(IState state)
        {
            // Delegates to the per-event StateManager, so state set here is visible only through
            // this event.
            StateManager.SetState(state);
        }

        /// <summary>
        ///     Gets a state <see cref="IState" />
        /// </summary>
        public IState GetState(StateType stateType)
        {
            // Callers must handle a null return when no state of that type has been set, as
            // GetVisit does.
            return StateManager.GetState(stateType);
        }
    }
}
