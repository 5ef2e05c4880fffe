using System.Net;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// The small HTML the DevExpress editors draw: links, bold text and icons, which are named by the image
    /// collection's names (an ImageType's name in the shared image stores).
    /// </summary>
    public static class DxHtmlTools
    {
        public enum ImageVerticalAlignment
        {
            Top,
            Middle,
            Bottom
        }

        /// <summary>A link to url showing text (the url itself when text is null).</summary>
        public static string Link(string url, string text = null)
        {
            return string.Format("<href={0}>{1}</href>", url, EscapeHtmlTags(text ?? url));
        }

        public static string Bold(this string text)
        {
            return "<b>" + text + "</b>";
        }

        /// <summary>Text with its markup characters escaped, so the editor shows it as typed.</summary>
        public static string EscapeHtmlTags(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }

        /// <summary>text followed by the icon of imageType.</summary>
        public static string AppendImageTag(string text, ImageType imageType, ImageVerticalAlignment alignment = ImageVerticalAlignment.Middle)
        {
            return AppendImageTag(text, imageType.ToString(), alignment);
        }

        /// <summary>text followed by the image named imageName.</summary>
        public static string AppendImageTag(string text, string imageName, ImageVerticalAlignment alignment = ImageVerticalAlignment.Middle)
        {
            return (text ?? string.Empty) + string.Format("<image={0};align={1}>", imageName, alignment.ToString().ToLowerInvariant());
        }
    }
}
