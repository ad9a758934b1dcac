/*
 * Resource source kinds with Description strings matching the member names; Unknown, value 0, is
 * the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum ResourceSource
	{
		[Description("Unknown")]
		Unknown,
		[Description("EmbeddedOnly")]
		EmbeddedOnly,
		[Description("RemoteThenLocalStorage")]
		RemoteThenLocalStorage,
	}
}
