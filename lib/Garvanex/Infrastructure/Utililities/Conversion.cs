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

        /// <summary>The same with a format string for the formatter (null: its default).</summary>
        public static string FormatWith(this object value, IFormatter formatter, string format)
        {
            if (formatter == null) return value == null ? string.Empty : string.Format(format ?? "{0}", value);
            return formatter.Format(format, value, formatter);
        }

        /// <summary>A quantity in units of <paramref name="unit"/> (such as 1024*1024 for mega), with up to two decimals.</summary>
        public static string BinaryToString(long value, long unit)
        {
            if (unit <= 0) unit = 1;
            return ((double)value / unit).ToString("0.##", System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
