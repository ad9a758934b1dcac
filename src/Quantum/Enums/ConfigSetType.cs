/*
 * Configuration set kinds; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	public enum ConfigSetType
	{
		[Description("Unknown")]
		Unknown,
		[Description("User")]
		User,
		[Description("Device")]
		Device
	}
}
