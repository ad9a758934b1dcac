/*
 * Property kinds with Description strings; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum PropertyType
	{
		[Description("Unknown")]
		Unknown,
		[Description("VisitID")]
		VisitID,
	}
}
