/*
 * Both members take a QuantumEvent; GetMessage returns a QuantumMessage for it.
 */
using DorneRen.Core.Data.Trackers.Quantum.Models;

namespace DorneRen.Core.Data.Quantum.Interfaces
{
	public interface IHandler
	{
		void SetState(QuantumEvent venonaEvent);

		QuantumMessage GetMessage(QuantumEvent venonaEvent);
	}
}
