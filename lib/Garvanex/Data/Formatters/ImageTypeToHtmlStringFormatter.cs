namespace Garvanex.Data.Formatters
{
    /// <summary>
    /// An image type as the HTML image tag of the product's labels and grids (&lt;image=Name&gt;),
    /// which draws the icon of that name from the control's image collection.
    /// </summary>
    public class ImageTypeToHtmlStringFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg == null)
                return string.Empty;
            return "<image=" + arg + ">";
        }
    }
}
