/*
 * Tracked object kinds numbered 0 to 5, each with a Description string; Unknown, value 0, is the
 * default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum TrackedObjectType
	{
		[Description("Unknown")]
		Unknown,
		[Description("TrackerEvent")]
		TrackerEvent,
		[Description("TrackerBatch")]
		TrackerBatch,
		[Description("Package")]
		Package,
		[Description("PostedData")]
		PostedData,
		[Description("PageView")]
		PageView
	}
}
