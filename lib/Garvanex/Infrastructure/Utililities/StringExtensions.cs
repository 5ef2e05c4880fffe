namespace Garvanex.Infrastructure.Utililities
{
    public static class StringExtensions
    {
        /// <summary>True for null and for the empty string.</summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
