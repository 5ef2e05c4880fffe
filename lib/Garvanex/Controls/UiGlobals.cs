using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Garvanex.Data.Formatters;

namespace Garvanex.Controls
{
    /// <summary>
    /// What every window of a program shares: the product strings that fill [Token]s in texts, the default
    /// dialog icon, formatters, comparers, cached images and the UI colours.
    /// </summary>
    public static class UiGlobals
    {
        private static readonly Regex TokenPattern = new Regex(@"\[[^\[\]\r\n]+\]", RegexOptions.Compiled);
        private static IDictionary<string, string> _strings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        static UiGlobals()
        {
            Comparers = new StringComparers();
            BitmapCache = new Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);
            UpdatedFieldColor = Color.FromArgb(213, 234, 235);
            DisabledTextColor = SystemColors.GrayText;
            NotificationColor = Color.FromArgb(214, 69, 65);
            HeaderBackColor = Color.FromArgb(45, 62, 80);
            HeaderForeColor = Color.White;
            FooterBackColor = Color.FromArgb(236, 239, 241);
            ImageStore16 = new ImageStore(16);
            ImageStore32 = new ImageStore(32);
            LoadingImage16 = new Bitmap(16, 16);
        }

        /// <summary>Texts by token ("[Name]"), compared ignoring case.</summary>
        public static IDictionary<string, string> Strings
        {
            get { return _strings; }
            set { _strings = value ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); }
        }

        public static Icon DefaultDialogIcon { get; set; }

        public static IFormatterCollection FormaterCollection { get; set; }

        public static StringComparers Comparers { get; private set; }

        /// <summary>Images loaded once and kept by name (icons of objects, user buttons...).</summary>
        public static IDictionary<string, Bitmap> BitmapCache { get; private set; }

        /// <summary>The 16-pixel icons, by ImageType.</summary>
        public static ImageStore ImageStore16 { get; private set; }

        /// <summary>The 32-pixel icons, by ImageType.</summary>
        public static ImageStore ImageStore32 { get; private set; }

        /// <summary>The image shown while something loads.</summary>
        public static Image LoadingImage16 { get; set; }

        public static Color UpdatedFieldColor { get; set; }

        public static Color DisabledTextColor { get; set; }

        public static Color NotificationColor { get; set; }

        public static Color HeaderBackColor { get; set; }

        public static Color HeaderForeColor { get; set; }

        public static Color FooterBackColor { get; set; }

        /// <summary>The token of a string name: Name → [Name].</summary>
        public static string Tag(string name)
        {
            return "[" + name + "]";
        }

        /// <summary>
        /// Fills the tokens inside the values of strings from the other values, so that a value may be built from
        /// others ("[ManufacturerName] [ProductName]"). Tokens without a value and tokens that lead back to
        /// themselves stay as they are.
        /// </summary>
        public static void ExpandStrings(IDictionary<string, string> strings)
        {
            foreach (var key in strings.Keys.ToList())
            {
                strings[key] = Expand(strings, strings[key], new HashSet<string>(StringComparer.OrdinalIgnoreCase) { key });
            }
        }

        /// <summary>The text with each [Token] that has a value in Strings replaced by that value.</summary>
        public static string ToUi(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return TokenPattern.Replace(text, m =>
            {
                string value;
                return _strings.TryGetValue(m.Value, out value) && value != null ? value : m.Value;
            });
        }

        private static string Expand(IDictionary<string, string> strings, string text, HashSet<string> visiting)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return TokenPattern.Replace(text, m =>
            {
                string value;
                if (visiting.Contains(m.Value) || !strings.TryGetValue(m.Value, out value) || value == null)
                    return m.Value;
                visiting.Add(m.Value);
                var expanded = Expand(strings, value, visiting);
                visiting.Remove(m.Value);
                return expanded;
            });
        }
    }
}
