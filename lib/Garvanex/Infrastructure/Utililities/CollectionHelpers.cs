using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>Comparing and merging lists of edited items with their saved state.</summary>
    public static class CollectionHelpers
    {
        /// <summary>
        /// Whether the current list still holds what the original held: as many items, pairwise equal (Equals, or
        /// CompareTo 0 for comparable items such as rows keyed by id), and none of them changed (IChangeable).
        /// </summary>
        public static bool Compare<T>(IList<T> original, IList<T> current)
        {
            if (original == null || current == null)
                return ReferenceEquals(original, current);
            if (original.Count != current.Count)
                return false;
            for (int i = 0; i < original.Count; i++)
            {
                if (!AreSame(original[i], current[i]))
                    return false;
                var changeable = current[i] as IChangeable;
                if (changeable != null && changeable.IsChanged)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sorts the items of two lists by key: those only in new are added, those only in old removed; of the
        /// pairs, those the update comparer finds equal are unchanged, the others updated (the new list's items).
        /// Returns whether nothing was added, removed or updated. A null old list (one not loaded yet, as a page's
        /// saved items before its Load) counts as empty.
        /// </summary>
        public static bool Compare<T>(this IList<T> old, IList<T> @new, IEqualityComparer<T> keyEqualityComparer, IEqualityComparer<T> updateEqualityComparer,
            out IList<T> added, out IList<T> removed, out IList<T> updated, out IList<T> unchanged)
        {
            old = old ?? new List<T>();
            var oldByKey = old.ToDictionary(x => x, keyEqualityComparer);
            var newKeys = new HashSet<T>(@new, keyEqualityComparer);
            added = new List<T>();
            updated = new List<T>();
            unchanged = new List<T>();
            foreach (var item in @new)
            {
                T oldItem;
                if (!oldByKey.TryGetValue(item, out oldItem))
                    added.Add(item);
                else if (updateEqualityComparer.Equals(oldItem, item))
                    unchanged.Add(item);
                else
                    updated.Add(item);
            }
            removed = old.Where(x => !newKeys.Contains(x)).ToList();
            return added.Count == 0 && removed.Count == 0 && updated.Count == 0;
        }

        /// <summary>The items only in new are added, those only in old removed, the others (new's) unchanged.</summary>
        public static void Compare<T>(IList<T> old, IList<T> @new, out IList<T> added, out IList<T> removed, out IList<T> unchanged)
        {
            added = @new.Where(x => !old.Contains(x)).ToList();
            removed = old.Where(x => !@new.Contains(x)).ToList();
            unchanged = @new.Where(x => old.Contains(x)).ToList();
        }

        /// <summary>
        /// Applies the local edits (current against original, by key and update comparer) to fresh data: the fresh
        /// items, without those deleted locally, with those added locally, and with the local version of those
        /// edited locally. merged is that list; snapshot the fresh items, the new saved state.
        /// </summary>
        public static void Merge<T>(IList<T> current, IList<T> original, IList<T> fresh, IEqualityComparer<T> keyEqualityComparer, IEqualityComparer<T> updateEqualityComparer,
            out IList<T> merged, out IList<T> snapshot)
        {
            var originalByKey = original.ToDictionary(x => x, keyEqualityComparer);
            var currentKeys = new HashSet<T>(current, keyEqualityComparer);
            var deletedKeys = new HashSet<T>(original.Where(x => !currentKeys.Contains(x)), keyEqualityComparer);
            var edits = new Dictionary<T, T>(keyEqualityComparer);
            var additions = new List<T>();
            foreach (var item in current)
            {
                T originalItem;
                if (!originalByKey.TryGetValue(item, out originalItem))
                    additions.Add(item);
                else if (!updateEqualityComparer.Equals(originalItem, item))
                    edits[item] = item;
            }

            var result = new List<T>();
            foreach (var item in fresh)
            {
                if (deletedKeys.Contains(item))
                    continue;
                T edited;
                result.Add(edits.TryGetValue(item, out edited) ? edited : item);
            }
            var resultKeys = new HashSet<T>(result, keyEqualityComparer);
            result.AddRange(additions.Where(x => !resultKeys.Contains(x)));

            merged = result;
            snapshot = fresh.ToList();
        }

        /// <summary>Whether both hold the same items, in any order.</summary>
        public static bool ContainSameElements<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            var a = (first ?? Enumerable.Empty<T>()).ToList();
            var b = (second ?? Enumerable.Empty<T>()).ToList();
            return a.Count == b.Count && a.All(b.Contains) && b.All(a.Contains);
        }

        private static bool AreSame<T>(T a, T b)
        {
            if (Equals(a, b))
                return true;
            var comparable = a as IComparable;
            return comparable != null && b != null && a.GetType() == b.GetType() && comparable.CompareTo(b) == 0;
        }

        /// <summary>The position of the first item that matches, or -1.</summary>
        public static int IndexOfFirst<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            var index = 0;
            foreach (var item in items)
            {
                if (predicate(item)) return index;
                index++;
            }
            return -1;
        }

        /// <summary>The items of @new that old lacks (added) and those of old that @new lacks (removed).</summary>
        public static void Compare<T>(this IList<T> old, IList<T> @new, out IList<T> added, out IList<T> removed)
        {
            IList<T> unchanged;
            Compare(old, @new, out added, out removed, out unchanged);
        }
    }
}
