/*
 * Tracker kinds; Quantum's Description is lower-case quantum, unlike its member name.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum TrackerType
	{
		[Description("Unknown")]
		Unknown,
		[Description("quantum")]
		Quantum
	}
}
