using System.Globalization;

using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>A network port without group separators; 0 (no port) shows as nothing.</summary>
    public class PortFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg is int)
                return (int)arg == 0 ? string.Empty : ((int)arg).ToString(CultureInfo.InvariantCulture);
            return ToText(arg);
        }
    }
}
