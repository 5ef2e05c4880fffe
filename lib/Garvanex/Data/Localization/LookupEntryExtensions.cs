using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data.Localization
{
    public static class LookupEntryExtensions
    {
        /// <summary>
        /// One lookup choice per enum value, shown by its display name.
        /// </summary>
        public static IEnumerable<LookupEntry<T>> ToLookupEntries<T>(this IEnumerable<T> values) where T : struct
        {
            return values.Select(x => new LookupEntry<T>(x, ((Enum)(object)x).GetEnumDisplayName()));
        }
    }
}
