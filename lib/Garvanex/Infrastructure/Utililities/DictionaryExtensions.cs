using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every entry of <paramref name="source"/> in; an existing key gets the new value.
        /// </summary>
        public static void AddFrom<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            if (source == null) return;
            foreach (var pair in source)
                target[pair.Key] = pair.Value;
        }
    }
}
