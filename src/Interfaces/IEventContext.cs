namespace DorneRen.Core.Data.Interfaces
{
	/// <summary>
	/// Marks the extra details an event carries to its handler, such as the page details of a page view.
	/// </summary>
	public interface IEventContext
	{
	}
}
