using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Keeps string properties of objects (titles) unique over several entity sets, such as the objects on the
    /// server and the ones being made: counts the objects holding a value, and varies a value until none does.
    /// Values are compared ignoring case.
    /// </summary>
    public class ResourceUniqueStringsManager
    {
        private static readonly StringComparer Comparer = StringComparer.CurrentCultureIgnoreCase;

        public IUniqueValueStrategy ResourceTitleUniquenssStrategy { get; set; }

        /// <summary>How many objects of type T in the sets have the value in the named property.</summary>
        public int ValueCount<T>(IEnumerable<EntitySet> sets, string propertyName, object value) where T : ICSObject
        {
            var property = typeof(T).GetProperty(propertyName);
            if (property == null)
                throw new ArgumentException(string.Format("{0} has no property {1}.", typeof(T).Name, propertyName), "propertyName");
            return ValueCount<T>(sets, x => property.GetValue(x, null), value);
        }

        /// <summary>How many objects of type T in the two sets have the value.</summary>
        public int ValueCount<T>(EntitySet first, EntitySet second, Func<T, string> selector, string value) where T : ICSObject
        {
            return ValueCount<T>(new[] { first, second }, x => selector(x), value);
        }

        /// <summary>
        /// The value when no object of type T in the sets holds it in the named property, else the first variant
        /// the strategy gives that none holds.
        /// </summary>
        public TValue GetUniqueValue<T, TValue>(IEnumerable<EntitySet> sets, string propertyName, TValue value, IUniqueValueStrategy strategy) where T : ICSObject
        {
            var setList = sets.ToList();
            if (ValueCount<T>(setList, propertyName, value) == 0)
                return value;
            var text = Convert.ToString(value);
            var used = new HashSet<string>(
                setList.Where(x => x != null).SelectMany(x => x.GetEntityMap<T>().Values)
                    .Select(x => Convert.ToString(typeof(T).GetProperty(propertyName).GetValue(x, null))), Comparer);
            for (int attempt = 2; ; attempt++)
            {
                var candidate = (strategy ?? ResourceTitleUniquenssStrategy ?? new ResourceNamingStrategy()).GetCandidate(text, attempt);
                if (!used.Contains(candidate))
                    return (TValue)Convert.ChangeType(candidate, typeof(TValue));
            }
        }

        private static int ValueCount<T>(IEnumerable<EntitySet> sets, Func<T, object> selector, object value) where T : ICSObject
        {
            return sets.Where(x => x != null)
                .SelectMany(x => x.GetEntityMap<T>().Values)
                .Count(x => AreEqual(selector(x), value));
        }

        private static bool AreEqual(object a, object b)
        {
            var sa = a as string;
            var sb = b as string;
            if (sa != null || sb != null)
                return Comparer.Equals(sa ?? string.Empty, sb ?? string.Empty);
            return Equals(a, b);
        }
    }
}
