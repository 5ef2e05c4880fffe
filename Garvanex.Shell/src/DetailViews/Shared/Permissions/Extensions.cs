/*
 * Edits and compares permission maps that link an integer pair key to a list of verbs. Add keeps
 * each list sorted and Remove drops a key once its list is empty. Because of these two rules,
 * SequenceEqual can compare two maps element by element after ordering them by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public static class Extensions
    {
        /// <summary>
        /// Adds permission to resource/page.
        /// </summary>
        /// <param name="map">The map.</param>
        /// <param name="key">The key.</param>
        /// <param name="verb">The verb.</param>
        public static void AddPermission(this IDictionary<Tuple<int, int>, List<Verbs>> map, Tuple<int, int> key, Verbs verb)
        {
            List<Verbs> verbs;
            if (!map.ContainsKey(key))
            {
                // The first verb for a key creates its list, so a key is never stored with an
                // empty list.
                verbs = new List<Verbs>();
                map[key] = verbs;
            }
            else
            {
                verbs = map[key];
            }

            // Duplicates are not checked, so adding a verb twice stores it twice.
            verbs.Add(verb);
            verbs.Sort(); // sortiranje radi mogucnosti da se SequenceEqual koristi (sorted je)
        }

        /// <summary>
        /// Removes permission of resource/page.
        /// </summary>
        /// <param name="map">The map.</param>
        /// <param name="key">The key.</param>
        /// <param name="verb">The verb.</param>
        public static void RemovePermission(this IDictionary<Tuple<int, int>, List<Verbs>> map, Tuple<int, int> key, Verbs verb)
        {
            // The key must already exist, since the indexer throws on a missing key.
            var verbs = map[key];
            // Only the first occurrence is removed.
            verbs.Remove(verb);
            if (verbs.Count == 0)
            {
                // Removing empty entries keeps maps that differ only by an empty list equal under
                // SequenceEqual.
                map.Remove(key);
            }
        }

        public static void CopyPermissions(this IDictionary<Tuple<int, int>, List<Verbs>> source, IDictionary<Tuple<int, int>, List<Verbs>> target)
        {
            foreach (var key in source.Keys)
            {
                // Each value is a new list, so later edits to one map do not change the other;
                // target keys that are absent from source are left as they are.
                target[key] = new List<Verbs>(source[key]);
            }
        }

        public static bool Contains(this IDictionary<Tuple<int, int>, List<Verbs>> map, Tuple<int, int> key, Verbs verb)
        {
            if (map.ContainsKey(key))
            {
                var contains = map[key];
                return contains.Contains(verb);
            }
            return false;
        }

        /// <summary>
        /// Compare permission maps content.
        /// </summary>
        /// <param name="map1">The map1.</param>
        /// <param name="map2">The map2.</param>
        public static bool SequenceEqual(this IDictionary<Tuple<int, int>, List<Verbs>> map1, IDictionary<Tuple<int, int>, List<Verbs>> map2)
        {
            // Tuple keys order by Item1 and then Item2, so both maps line up entry by entry; maps
            // with different key counts compare unequal.
            return map1.OrderBy(x => x.Key).SequenceEqual(map2.OrderBy(x => x.Key), new PermissionMapEqualityComparer());
        }
    }

    class PermissionMapEqualityComparer : IEqualityComparer<KeyValuePair<Tuple<int, int>, List<Verbs>>>
    {
        public bool Equals(KeyValuePair<Tuple<int, int>, List<Verbs>> x, KeyValuePair<Tuple<int, int>, List<Verbs>> y)
        {
            // The count check ends the comparison early before the verbs are compared element by
            // element.
            return Equals(x.Key, y.Key) && x.Value.Count == y.Value.Count && x.Value.SequenceEqual(y.Value);
        }

        public int GetHashCode(KeyValuePair<Tuple<int, int>, List<Verbs>> obj)
        {
            var hash = obj.Key.GetHashCode();

            obj.Value.Aggregate(hash, (current, val) => current*31 + val.GetHashCode());

            return hash;
        }
    }
}
