using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	/// <summary>
	/// Unknown is 0, so an unset network status is neither Connected nor Disconnected.
	/// </summary>
	public enum NetworkStatus
	{
		[Description("Unknown")]
		Unknown,
		[Description("Connected")]
		Connected,
		[Description("Disconnected")]
		Disconnected
	}
}
