using System.ComponentModel;
using System.Reflection;
using DorneRen.Core.Data.Enums;

namespace DorneRen.Core.Data.Common
{
	/// <summary>
	/// Conversions of the enums to the text that is sent.
	/// </summary>
	public static class Utilities
	{
		/// <summary>
		/// Returns the Description of the page status member.
		/// </summary>
		public static string EnumToPageStatus(PageStatus pageStatus)
		{
			return typeof(PageStatus).GetField(pageStatus.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;
		}
	}
}
