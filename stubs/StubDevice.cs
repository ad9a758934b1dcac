// Stand-in for the platform's IDevice adapter, which an app on a phone gets from its platform.
// Used by the example and the tests.
using DorneRen.Core.Data.EventHandlers;
using DorneRen.Core.Data.Interfaces;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Stubs
{
	/// <summary>
	/// Device properties a test sets by hand; each stays null or zero until set, and nothing here
	/// raises DeviceChanged.
	/// </summary>
	public class StubDevice : IDevice
	{
		public string Model { get; set; }
		public string Uuid { get; set; }
		public string Manufacturer { get; set; }
		public Size Resolution { get; set; }
		public string Vendor { get; set; }
		public string Platform { get; set; }
		public string OperatingSystem { get; set; }
		public string DeviceType { get; set; }
		public string DeviceFormFactor { get; set; }
		public string DeviceModel { get; set; }
		public long AvailableStorage { get; set; }
		public long UsedStorage { get; set; }
		public string AndroidDeviceID { get; set; }
		public bool? LocationPermissions { get; set; }
		public string SerialNumber { get; set; }
		public string Voiceover { get; set; }
		public string LargeText { get; set; }
		public string HighContrast { get; set; }
		public string InvertColors { get; set; }
		public string Greyscale { get; set; }
		public string TalkBack { get; set; }
		public string TextSize { get; set; }
		public string Zoom { get; set; }
		public string ClosedCaption { get; set; }
		public string DescVideoServices { get; set; }

		public event DeviceEventHandler DeviceChanged;
	}
}
