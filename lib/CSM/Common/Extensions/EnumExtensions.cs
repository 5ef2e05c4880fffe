using System;

namespace CSM.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Converts a stored integer to the enum TEnum. A value that names no member of TEnum
        /// gives fallback, e.g. 99.TryCast(OverlayType.None) gives None.
        /// </summary>
        public static TEnum TryCast<TEnum>(this int value, TEnum fallback) where TEnum : struct
        {
            if (!typeof(TEnum).IsEnum)
                return fallback;

            object converted = Enum.ToObject(typeof(TEnum), value);
            if (!Enum.IsDefined(typeof(TEnum), converted))
                return fallback;

            return (TEnum)converted;
        }
    }
}
