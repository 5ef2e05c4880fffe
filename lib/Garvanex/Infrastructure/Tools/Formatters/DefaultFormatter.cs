using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>The value's own text in the current culture.</summary>
    public class DefaultFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            return ToText(arg);
        }
    }
}
