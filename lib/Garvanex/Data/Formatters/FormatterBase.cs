using Garvanex.Infrastructure.Utililities;
using System;
using System.Globalization;

namespace Garvanex.Data.Formatters
{
    /// <summary>Base of the formatters: the format-provider plumbing around one Format method.</summary>
    public abstract class FormatterBase : IFormatter
    {
        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return Format(format, arg);
        }

        /// <summary>The display text of arg (format is the caller's format string, often null).</summary>
        public abstract string Format(string format, object arg);

        protected static string ToText(object arg)
        {
            var formattable = arg as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : arg == null ? string.Empty : arg.ToString();
        }
    }
}
