/*
 * Validation kinds numbered 0 to 5; Unknown, the default, is distinct from None at 1.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum ValidationType
	{
		[Description("Unknown")]
		Unknown,
		[Description("None")]
		None,
		[Description("All")]
		All,
		[Description("Enumeration")]
		Enumeration,
		[Description("Required")]
		Required,
		[Description("Source")]
		Source
	}
}
