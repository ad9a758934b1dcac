/*
 * Exposes one read-only flag telling whether the feature is enabled.
 */
namespace DorneRen.Core.Data.Interfaces
{
	public interface IAccessibility
	{
		bool Enabled { get; }
	}
}
