namespace Garvanex.Infrastructure.Utililities
{
	/// <summary>
	/// A lookup choice: a typed value and its display text.
	/// </summary>
	public class LookupEntry<T> : ILookupEntry<T>
	{
		public LookupEntry(T key, string text)
		{
			Key = key;
			Text = text;
		}

		public T Key { get; private set; }

		object ILookupEntry.Key
		{
			get { return Key; }
		}

		public string Text { get; private set; }

		public override string ToString()
		{
			return Text;
		}
	}
}
