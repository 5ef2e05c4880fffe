namespace Garvanex.Shell.Helpers
{
    public static class EnumConversionExtensions
    {
        /// <summary>
        /// The value as an object for an editor bound to it, or null when it is <paramref name="defaultValue"/> (so the
        /// editor shows nothing chosen and a "must be chosen" rule can test for null).
        /// </summary>
        public static object ConvertToObjectWithDefault<T>(this T value, T defaultValue) where T : struct
        {
            return value.Equals(defaultValue) ? null : (object)value;
        }
    }
}
