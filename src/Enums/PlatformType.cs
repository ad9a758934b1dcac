/*
 * Platform kinds with Description strings; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum PlatformType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Android")]
		Android,
		[Description("iOS")]
		iOS,
	}
}
