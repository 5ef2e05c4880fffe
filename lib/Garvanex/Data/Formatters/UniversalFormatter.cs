using System;
using System.Globalization;

namespace Garvanex.Data.Formatters
{
    /// <summary>
    /// Formats with one pattern: a composite pattern such as "{0:P1}", or a format of the value itself such as a
    /// TimeSpan's "d\.h\:mm\:ss".
    /// </summary>
    public class UniversalFormatter : FormatterBase
    {
        public UniversalFormatter(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; private set; }

        public override string Format(string format, object arg)
        {
            if (arg == null)
                return string.Empty;
            if (Pattern.Contains("{0"))
                return string.Format(CultureInfo.CurrentCulture, Pattern, arg);
            var formattable = arg as IFormattable;
            return formattable != null ? formattable.ToString(Pattern, CultureInfo.CurrentCulture) : arg.ToString();
        }
    }
}
