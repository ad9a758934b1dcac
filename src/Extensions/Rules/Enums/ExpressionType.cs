/*
 * Rule expression kinds with Description strings; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Extensions.Rules.Enums
{
	public enum ExpressionType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Set")]
		Set,
		[Description("Block")]
		Block
	}
}
