using System;
using System.Globalization;

using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>A byte count in the largest unit that keeps it at 1 or more (B, KB, MB, GB, TB).</summary>
    public class BytesFormatter : FormatterBase
    {
        /// <summary>
        /// Units must run in steps of 1024 from B; larger counts stay in the last unit, TB.
        /// </summary>
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        public override string Format(string format, object arg)
        {
            if (arg == null)
                return string.Empty;
            double value;
            try
            {
                value = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // A value Convert cannot turn into a number goes through ToText instead of failing
                // the format.
                return ToText(arg);
            }
            var unit = 0;
            // 1536 gives "1.5 KB" and 1023 gives "1023 B"; bytes are shown without decimals.
            while (Math.Abs(value) >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return string.Format(CultureInfo.CurrentCulture, unit == 0 ? "{0:0} {1}" : "{0:0.0} {1}", value, Units[unit]);
        }
    }
}
