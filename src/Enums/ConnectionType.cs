using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	/// <summary>
	/// Unknown is 0, so an unset connection type falls back to Unknown.
	/// </summary>
	public enum ConnectionType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Wifi")]
		Wifi,
		[Description("Cellular")]
		Cellular,
		[Description("Ethernet")]
		Ethernet
	}
}
