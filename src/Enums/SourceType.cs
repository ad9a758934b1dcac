/*
 * Source kinds numbered 0 to 4, each with a Description string; Unknown is the default value.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum SourceType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Client")]
		Client,
		[Description("Sdk")]
		Sdk,
		[Description("Enrichment")]
		Enrichment,
		[Description("Collector")]
		Collector
	}
}
