using System.Net;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// Builds the HTML the grids and labels draw (the DevExpress HTML subset): image tags naming an icon of the
    /// image store, links, bold and italic text, and escaping of text that must show as typed.
    /// </summary>
    public static class DxHtmlTools
    {
        public enum ImageVerticalAlignment
        {
            Top,
            Center,
            Middle,
            Bottom
        }

        /// <summary>A link; it shows the text, or the address when there is none.</summary>
        public static string Link(string url, string text = null)
        {
            return string.Format("<href={0}>{1}</href>", url, EscapeHtmlTags(text ?? url));
        }

        public static string Bold(this string text)
        {
            return "<b>" + text + "</b>";
        }

        public static string Italize(this string html)
        {
            return "<i>" + html + "</i>";
        }

        /// <summary>The text with the characters HTML gives a meaning to written as entities.</summary>
        public static string EscapeHtmlTags(this string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }

        /// <summary>The text followed by the tag of the icon of imageType.</summary>
        public static string AppendImageTag(string text, ImageType imageType, ImageVerticalAlignment alignment = ImageVerticalAlignment.Middle)
        {
            return AppendImageTag(text, imageType.ToString(), alignment);
        }

        /// <summary>The text followed by the tag of the image of the given name.</summary>
        public static string AppendImageTag(string text, string imageName, ImageVerticalAlignment alignment = ImageVerticalAlignment.Middle)
        {
            return (text ?? string.Empty) + string.Format("<image={0};align={1}>", imageName, alignment.ToString().ToLowerInvariant());
        }
    }
}
