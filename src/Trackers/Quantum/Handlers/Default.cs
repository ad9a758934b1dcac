/*
 * Does nothing for an event: SetState leaves the event and all state untouched, and GetMessage
 * returns null, so callers must handle a null message.
 */
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;
using DorneRen.Core.Data.Trackers.Quantum.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    public class Default : HandlerBase, IHandler
    {
        public Default() { }
        public Default(StateManager stateManager)
            : base(stateManager)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            
        }

        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            return null;
        }
    }
}
