using System.ComponentModel;

namespace DorneRen.Core.Data.Enums
{
	/// <summary>
	/// Unknown is 0; Complete and CompleteWithErrors both mark a fully rendered page.
	/// </summary>
	public enum PageStatus
	{
		[Description("Unknown")]
		Unknown,
		[Description("Complete")]
		Complete,
		[Description("CompleteWithErrors")]
		CompleteWithErrors
	}
}
