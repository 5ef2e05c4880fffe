namespace Garvanex.Infrastructure.Utililities
{
	/// <summary>
	/// A lookup choice whose value has a known type.
	/// </summary>
	public interface ILookupEntry<out T> : ILookupEntry
	{
		new T Key { get; }
	}
}
