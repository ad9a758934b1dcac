using DorneRen.Core.Data.Trackers.Quantum.Managers;

namespace DorneRen.Core.Data.Managers
{
	/// <summary>
	/// Holds the state shared by every tracker, created once.
	/// </summary>
	public static class TrackerManager
	{
		public static StateManager StateManager { get; } = new StateManager();
	}
}
