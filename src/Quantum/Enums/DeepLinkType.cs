/*
 * Deep link phases; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	public enum DeepLinkType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Start")]
		Start,
		[Description("Stop")]
		Stop
	}
}
