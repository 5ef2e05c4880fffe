using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every entry of <paramref name="source"/> in; an existing key gets the new value.
        /// </summary>
        /// <summary>The value under the key, or the default when the key is not there.</summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            TValue value;
            return dictionary != null && key != null && dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>The value under the key passed through <paramref name="convert"/>, or null when the key is not there.</summary>
        public static TResult? GetValueOrDefault<TKey, TValue, TResult>(this IDictionary<TKey, TValue> dictionary, TKey key, System.Func<TValue, TResult> convert)
            where TResult : struct
        {
            TValue value;
            return dictionary != null && key != null && dictionary.TryGetValue(key, out value) ? convert(value) : (TResult?)null;
        }

        public static void AddFrom<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            if (source == null) return;
            foreach (var pair in source)
                target[pair.Key] = pair.Value;
        }
    }
}
