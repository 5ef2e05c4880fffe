using System;

namespace Garvanex.Infrastructure.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>Whether the value has at least one of the flags (HasFlag asks for all of them).</summary>
        public static bool HasAnyFlag<T>(this T value, T flags) where T : struct, Enum
        {
            // The bits as an unsigned number whatever the enum's underlying type (a negative int flag set is fine).
            if (Type.GetTypeCode(Enum.GetUnderlyingType(typeof(T))) == TypeCode.UInt64)
                return (Convert.ToUInt64(value) & Convert.ToUInt64(flags)) != 0;
            return (Convert.ToInt64(value) & Convert.ToInt64(flags)) != 0;
        }
    }
}
