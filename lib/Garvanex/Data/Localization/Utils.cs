using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data.Localization
{
    /// <summary>The names the interface shows for the server's enum values (action, event, audit kinds...).</summary>
    public static class Utils
    {
        /// <summary>The value's display name ([Display] or [Description]), or its name.</summary>
        public static string GetDisplayName(this Enum value)
        {
            return value.GetEnumDisplayName();
        }

        /// <summary>One lookup choice per value of the enum T, in declaration order, shown by display name.</summary>
        public static IList<LookupEntry<T>> GetLookupEntries<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct().ToLookupEntries().ToList();
        }
    }
}
