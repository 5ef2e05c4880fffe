using Garvanex.Infrastructure.Tools;

namespace Garvanex.Data.Formatters
{
    /// <summary>An ImageType as the HTML image tag of its icon, for grid cells that draw HTML.</summary>
    public class ImageTypeToHtmlStringFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg is ImageType)
                return DxHtmlTools.AppendImageTag(string.Empty, (ImageType)arg);
            return ToText(arg);
        }
    }
}
