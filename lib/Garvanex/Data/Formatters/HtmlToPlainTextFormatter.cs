/*
 * Turns a value's text into plain text. br tags are turned into newlines first, because the
 * general tag pattern would otherwise erase them.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Garvanex.Data.Formatters
{
    /// <summary>Text with its HTML tags taken out and its entities decoded.</summary>
    public class HtmlToPlainTextFormatter : FormatterBase
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Compiled);

        public override string Format(string format, object arg)
        {
            var text = ToText(arg);
            text = LineBreak.Replace(text, "\n");
            // Entities are decoded after the tags are removed, so an encoded &lt;b&gt; stays as
            // the literal text "<b>".
            return WebUtility.HtmlDecode(Tag.Replace(text, string.Empty));
        }
    }
}
