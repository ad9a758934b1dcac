/*
 * Delegate signature for handlers taking the sender and a PageEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);
}
