using System;
using System.Globalization;

using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>A zero-based index as the one-based number people count with.</summary>
    public class DisplayIndexFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg is int)
                return ((int)arg + 1).ToString(CultureInfo.CurrentCulture);
            return ToText(arg);
        }
    }
}
