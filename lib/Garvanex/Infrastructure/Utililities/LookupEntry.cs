/*
 * Holds one lookup choice whose typed Key also answers the untyped interface as a boxed object;
 * ToString returns Text, so a list shows the text.
 */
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

		public override bool Equals(object obj)
		{
			var other = obj as LookupEntry<T>;
			return other != null && System.Collections.Generic.EqualityComparer<T>.Default.Equals(Key, other.Key) && Text == other.Text;
		}

		/// <summary>
		/// Hashes the key alone, so entries equal by key and text share a hash; a null key gives 0.
		/// </summary>
		public override int GetHashCode()
		{
			return Key == null ? 0 : System.Collections.Generic.EqualityComparer<T>.Default.GetHashCode(Key);
		}
	}
}
