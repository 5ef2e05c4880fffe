using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data.Localization
{
    /// <summary>The texts the user sees for values of the server's enums (action and event kinds...).</summary>
    public static class Utils
    {
        /// <summary>The value's display name ([Display] or [Description]), or its name when it has none.</summary>
        public static string GetDisplayName(this Enum value)
        {
            return value == null ? string.Empty : EnumDisplayNameFormatter.GetDisplayName(value);
        }

        /// <summary>A look-up entry for every value of the enum <typeparamref name="T"/>, with its display name.</summary>
        public static IList<LookupEntry<T>> GetLookupEntries<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>()
                .Select(x => new LookupEntry<T>(x, ((Enum)(object)x).GetDisplayName()))
                .ToList();
        }
    }
}
