namespace Garvanex.Infrastructure.Utililities
{
	/// <summary>
	/// One choice of a lookup list: the value it stands for (Key) and the text shown for it.
	/// </summary>
	public interface ILookupEntry
	{
		object Key { get; }

		string Text { get; }
	}
}
