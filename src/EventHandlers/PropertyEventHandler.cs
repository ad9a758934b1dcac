/*
 * Delegate signature for handlers taking the sender and a PropertyEventArgs.
 */
namespace DorneRen.Core.Data.EventHandlers
{
	public delegate void PropertyEventHandler(object sender, PropertyEventArgs e);
}
