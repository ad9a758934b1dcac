/*
 * Rule operand kinds numbered 0 to 4, each with a Description string; Unknown is the default
 * value.
 */
using System.ComponentModel;
using DorneRen.Core.Data.Extensions.Rules.Enums;

namespace DorneRen.Core.Data.Extensions.Rules.Enums
{
	public enum OperandType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Litteral")]
		Litteral,
		[Description("Data")]
		Data,
		[Description("Cookies")]
		Cookies,
		[Description("LocalStorage")]
		LocalStorage
	}
}
