using System;
using Garvanex.Data.Formatters;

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
    }
}
