/*
 * Modal actions numbered 0 to 3; Unknown, value 0, is the default.
 */
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	public enum ModalType
	{
		[Description("Unknown")]
		Unknown,
		[Description("View")]
		View,
		[Description("Cancel")]
		Cancel,
		[Description("Close")]
		Close
	}
}
