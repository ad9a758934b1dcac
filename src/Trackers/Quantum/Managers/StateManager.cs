namespace DorneRen.Core.Data.Trackers.Quantum.Managers
{
    using System.Collections.Generic;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;

    /// <summary>
    /// State manager: holds one state per state type, and plain values by key.
    /// </summary>
    public class StateManager
    {
        /// <summary>
        /// The states, by their state type.
        /// </summary>
        private readonly Dictionary<StateType, IState> states = new Dictionary<StateType, IState>();

        /// <summary>
        /// The plain values, by key.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// Sets the state, replacing the one of the same state type.
        /// </summary>
        /// <param name="state">The state.</param>
        public void SetState(IState state)
        {
            this.states[state.StateType] = state;
        }

        /// <summary>
        /// Gets the state of the given type.
        /// </summary>
        /// <returns>The state, or null when none is set.</returns>
        /// <param name="stateType">State type.</param>
        public IState GetState(StateType stateType)
        {
            IState state;
            return this.states.TryGetValue(stateType, out state) ? state : null;
        }

        /// <summary>
        /// Removes the state of the given type.
        /// </summary>
        /// <param name="stateType">State type.</param>
        public void RemoveState(StateType stateType)
        {
            this.states.Remove(stateType);
        }

        /// <summary>
        /// Gets the value stored under the key.
        /// </summary>
        /// <returns>The value, or null when none is set.</returns>
        /// <param name="key">Key.</param>
        public object GetStateValue(string key)
        {
            object value;
            return this.values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Sets the value stored under the key.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void SetStateValue(string key, object value)
        {
            this.values[key] = value;
        }
    }
}
