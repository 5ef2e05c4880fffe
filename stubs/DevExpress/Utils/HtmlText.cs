// Stand-in for the HTML text formatting of DevExpress controls (LabelControl.AllowHtmlString, a grid column's
// AllowHtmlDraw), shared by them: bold, italic, links (<href=address>text</href>) and <br> are laid out word by word,
// wrapped to a width; the other tags of that set (images, colours, sizes, ...) are left out, and text that only looks
// like a tag stays as it is.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils {
	internal static class HtmlText {
		private static readonly Regex Tag = new Regex(@"<(/?)(b|i|u|s|br|href|image|color|backcolor|size|font)\b(?:=([^>]*))?\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		private const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
		private static readonly Dictionary<Tuple<Font, FontStyle>, Font> Fonts = new Dictionary<Tuple<Font, FontStyle>, Font>();

		/// <summary>A word as laid out: its text and font, where it goes and the address of its link (null: none).</summary>
		internal sealed class Word {
			public string Text;
			public Font Font;
			public Rectangle Bounds;
			public string Link;
		}

		/// <summary>The text as it reads: tags left out, line breaks as new lines, entities decoded.</summary>
		public static string Strip(string html) {
			return WebUtility.HtmlDecode(Tag.Replace(html ?? string.Empty,
				m => m.Groups[2].Value.Equals("br", StringComparison.OrdinalIgnoreCase) ? Environment.NewLine : string.Empty));
		}

		/// <summary>The words of html in font from 0,0, wrapped at width (0: only at line breaks); size is the area they take.</summary>
		public static List<Word> Layout(string html, Font font, int width, out Size size) {
			var words = new List<Word>();
			var open = new Dictionary<string, int> { { "b", 0 }, { "i", 0 } };
			string link = null;
			var line = TextRenderer.MeasureText("Ag", font, Size.Empty, Flags).Height;
			int x = 0, y = 0, right = 0, position = 0;
			html = (html ?? string.Empty).Replace("\r\n", "\n");
			Action<string> add = text => {
				var style = (open["b"] > 0 ? FontStyle.Bold : 0) | (open["i"] > 0 ? FontStyle.Italic : 0);
				var styled = StyleOf(font, style);
				var space = TextRenderer.MeasureText("x x", styled, Size.Empty, Flags).Width - TextRenderer.MeasureText("xx", styled, Size.Empty, Flags).Width;
				var lines = WebUtility.HtmlDecode(text).Split('\n');
				for (var l = 0; l < lines.Length; l++) {
					if (l > 0) { x = 0; y += line; }
					var parts = lines[l].Split(' ');
					for (var p = 0; p < parts.Length; p++) {
						if (p > 0) x += space;
						if (parts[p].Length == 0) continue;
						var wide = TextRenderer.MeasureText(parts[p], styled, Size.Empty, Flags).Width;
						if (width > 0 && x > 0 && x + wide > width) { x = 0; y += line; }
						words.Add(new Word { Text = parts[p], Font = styled, Bounds = new Rectangle(x, y, wide, line), Link = link });
						x += wide;
						right = Math.Max(right, x);
					}
				}
			};
			foreach (Match tag in Tag.Matches(html)) {
				add(html.Substring(position, tag.Index - position));
				position = tag.Index + tag.Length;
				var name = tag.Groups[2].Value.ToLowerInvariant();
				var closing = tag.Groups[1].Length > 0;
				if (name == "br") { x = 0; y += line; }
				else if (name == "href") link = closing ? null : WebUtility.HtmlDecode(tag.Groups[3].Value);
				else if (open.ContainsKey(name)) open[name] = Math.Max(0, open[name] + (closing ? -1 : 1));
			}
			add(html.Substring(position));
			size = new Size(right, y + line);
			return words;
		}

		/// <summary>Draws html in bounds as flags place it (WordBreak, VerticalCenter, Bottom); gives the words where drawn.</summary>
		public static List<Word> Draw(Graphics graphics, string html, Font font, Rectangle bounds, Color color, Color linkColor, TextFormatFlags flags) {
			Size size;
			var words = Layout(html, font, (flags & TextFormatFlags.WordBreak) != 0 ? bounds.Width : 0, out size);
			var top = bounds.Top + ((flags & TextFormatFlags.Bottom) != 0 ? bounds.Height - size.Height
				: (flags & TextFormatFlags.VerticalCenter) != 0 ? (bounds.Height - size.Height) / 2 : 0);
			foreach (var word in words) {
				word.Bounds.Offset(bounds.Left, top);
				TextRenderer.DrawText(graphics, word.Text, word.Font, word.Bounds.Location, word.Link != null ? linkColor : color, Flags);
				// A link is blue and underlined (a line: Mono's text renderer leaves out an underlined font's line).
				if (word.Link != null) using (var pen = new Pen(linkColor)) graphics.DrawLine(pen, word.Bounds.Left, word.Bounds.Bottom - 2, word.Bounds.Right, word.Bounds.Bottom - 2);
			}
			return words;
		}

		private static Font StyleOf(Font font, FontStyle style) {
			style |= font.Style;
			if (style == font.Style) return font;
			var key = Tuple.Create(font, style);
			Font styled;
			if (!Fonts.TryGetValue(key, out styled)) Fonts[key] = styled = new Font(font, style);
			return styled;
		}
	}
}
