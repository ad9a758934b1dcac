/*
 * States carry a settable StateType and must support cloning and comparison.
 */
using System;
using DorneRen.Core.Data.Quantum.Enums;

namespace DorneRen.Core.Data.Quantum.Interfaces
{
	public interface IState : ICloneable, IComparable
	{
		StateType StateType { get; set; }
	}
}
