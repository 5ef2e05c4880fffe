using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A lookup choice with a typed value.
    /// </summary>
    public class LookupEntry<T> : ILookupEntry
    {
        public LookupEntry(T value, string text)
        {
            Value = value;
            Text = text;
        }

        public T Value { get; private set; }

        public string Text { get; private set; }

        object ILookupEntry.Value
        {
            get { return Value; }
        }

        public override string ToString()
        {
            return Text;
        }

        public override bool Equals(object obj)
        {
            var other = obj as LookupEntry<T>;
            return other != null && EqualityComparer<T>.Default.Equals(Value, other.Value) && Text == other.Text;
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : EqualityComparer<T>.Default.GetHashCode(Value);
        }
    }
}
