/*
 * Exposes read-only device identity, screen resolution, storage figures and accessibility
 * settings, most as strings, and raises DeviceChanged through a DeviceEventHandler; implementers
 * supply every property, since none has a default.
 */
using System;
using DorneRen.Core.Data.EventHandlers;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Interfaces
{
	public interface IDevice
	{
		#region Properties

		string Model { get; }
		string Uuid { get; }
		string Manufacturer { get; }
		Size Resolution { get; }
		string Vendor { get; }
		string Platform { get; }
		string OperatingSystem { get; }
		string DeviceType { get; }
		string DeviceFormFactor { get; }
		string DeviceModel { get; }
		long AvailableStorage { get; }
		long UsedStorage { get; }
		string AndroidDeviceID { get; }
		/// <summary>
		/// Nullable, so callers must handle null as well as true and false.
		/// </summary>
		bool? LocationPermissions { get; }
		string SerialNumber { get; }
		string Voiceover { get; }
		string LargeText { get; }
		string HighContrast { get; }
		string InvertColors { get; }
		string Greyscale { get; }
		string TalkBack { get; }
		string TextSize { get; }
		string Zoom { get; }
		string ClosedCaption { get; }
		string DescVideoServices { get; }
		#endregion

		#region Events
		event DeviceEventHandler DeviceChanged;
		#endregion
	}

}
