using System.Collections.Generic;
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Interfaces;

namespace DorneRen.Core.Data.Models
{
	/// <summary>
	/// The application context: the platform connector and the tags the app sets.
	/// </summary>
	public class Context
	{
		private readonly Dictionary<TagType, object> tags = new Dictionary<TagType, object>();

		public Context(IConnector connector)
		{
			Connector = connector;
		}

		public IConnector Connector { get; set; }

		/// <summary>
		/// Returns the tag's value, or null when the tag was never set.
		/// </summary>
		public object GetTagValue(TagType tagType)
		{
			object value;
			return tags.TryGetValue(tagType, out value) ? value : null;
		}

		public void SetTagValue(TagType tagType, object value)
		{
			tags[tagType] = value;
		}
	}
}
