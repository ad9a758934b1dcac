/*
 * Login kinds numbered 0 to 4, with Description strings; Unknown is default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	public enum LoginType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Start")]
		Start,
		[Description("Stop")]
		Stop,
		[Description("InVisitAuth")]
		InVisitAuth,
		[Description("Logout")]
		Logout
	}
}
