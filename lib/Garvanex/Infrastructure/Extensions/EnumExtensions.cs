using System;

namespace Garvanex.Infrastructure.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>Whether the value has at least one of the flags (HasFlag asks for all of them).</summary>
        public static bool HasAnyFlag<T>(this T value, T flags) where T : struct, Enum
        {
            return (Convert.ToUInt64(value) & Convert.ToUInt64(flags)) != 0;
        }
    }
}
