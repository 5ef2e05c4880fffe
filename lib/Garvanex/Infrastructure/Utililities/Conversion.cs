using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Utililities
{
    public static class Conversion
    {
        /// <summary>
        /// The value as the formatter shows it; without a formatter its plain text.
        /// </summary>
        public static string FormatWith(this object value, IFormatter formatter)
        {
            if (formatter == null) return value == null ? string.Empty : value.ToString();
            return formatter.Format(null, value, formatter);
        }
    }
}
