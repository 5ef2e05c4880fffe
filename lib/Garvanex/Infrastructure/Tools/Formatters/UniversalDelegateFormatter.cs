using System;

using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>Formats through a function of (format, value).</summary>
    public class UniversalDelegateFormatter : FormatterBase
    {
        private readonly Func<string, object, string> _format;

        public UniversalDelegateFormatter(Func<string, object, string> format)
        {
            _format = format;
        }

        public override string Format(string format, object arg)
        {
            // Format and value reach the delegate unchanged, including a null value, which
            // BytesFormatter would turn into an empty string.
            return _format(format, arg);
        }
    }
}
