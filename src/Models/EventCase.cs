using DorneRen.Core.Data.Trackers.Quantum.Enums;

namespace DorneRen.Core.Data.Models
{
	/// <summary>
	/// An event an app tracks: its name, and the EventType the tracker routes it by.
	/// </summary>
	public class EventCase
	{
		public string Name { get; set; }
		public EventType EventType { get; set; }
	}
}
