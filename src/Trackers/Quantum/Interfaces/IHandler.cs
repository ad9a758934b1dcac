namespace DorneRen.Core.Data.Trackers.Quantum.Interfaces
{
    using DorneRen.Core.Data.Trackers.Quantum.Models;

    /// <summary>
    /// I handler.
    /// </summary>
    public interface IHandler
    {
        /// <summary>
        /// Sets the state.
        /// </summary>
        /// <param name="venonaEvent">Quantum event.</param>
        void SetState(QuantumEvent venonaEvent);

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <returns>The message.</returns>
        /// <param name="venonaEvent">Quantum event.</param>
        QuantumMessage GetMessage(QuantumEvent venonaEvent);
    }
}
