/*
 * Uknown is set to -1, so default(ResultType), value 0, is None.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Extensions.Rules.Enums
{
	public enum ResultType
	{
		[Description("Uknown")]
		Uknown = -1,
		[Description("None")]
		None = 0,
		[Description("Block")]
		Block = 1
	}
}
