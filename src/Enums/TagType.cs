/*
 * Tag kinds numbered from Unknown at 0 to EnableAnalytics at 13, each with a Description string
 * equal to its member name, so an unset TagType field reads as Unknown and adding members anywhere
 * but the end renumbers later ones.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	public enum TagType
	{
		[Description("Unknown")]
		Unknown,
		[Description("AppVersion")]
		AppVersion,
		[Description("AppName")]
		AppName,
		[Description("HelixVersion")]
		HelixVersion,
		[Description("ResourceSource")]
		ResourceSource,
		[Description("ExperimentUuids")]
		ExperimentUuids,
		[Description("VariantUuids")]
		VariantUuids,
		[Description("DeviceUuid")]
		DeviceUuid,
		[Description("EnvironmentName")]
		EnvironmentName,
		[Description("Container")]
		Container,
		[Description("Synchronous")]
		Synchronous,
		[Description("IgnoreSslErrors")]
		IgnoreSslErrors,
		[Description("HelixSpecHash")]
		HelixSpecHash,
		[Description("EnableAnalytics")]
		EnableAnalytics
	}
}
