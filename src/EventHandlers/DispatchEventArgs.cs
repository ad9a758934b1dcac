using System;
using DorneRen.Core.Data.Trackers.Quantum.Models;

namespace DorneRen.Core.Data.EventHandlers
{
	/// <summary>
	/// Arguments of ITracker.Dispatched, carrying the package that was dispatched.
	/// </summary>
	public class DispatchEventArgs : EventArgs
	{
		public Package Package { get; set; }
	}
}
