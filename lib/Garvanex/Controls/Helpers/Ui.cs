/*
 * Builds one shared StyleController for every Style value the first time StyleControllers is read,
 * and adds a setting for image combo boxes. Each controller's look comes from the Style's name:
 * Bold, Header, Caption or Title make the font bold, and Dark, Grey, Gray, Hint, Blue or Link pick
 * the text colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.Helpers
{
    /// <summary>The shared style controllers of the UI, one per Style, made on first use from the style sheet.</summary>
    public static class Ui
    {
        private static readonly Dictionary<Style, StyleController> Controllers = new Dictionary<Style, StyleController>();

        public static IReadOnlyDictionary<Style, StyleController> StyleControllers
        {
            get
            {
                // The lock covers both the emptiness check and the fill, so two threads reading at
                // once do not both build the controllers.
                lock (Controllers)
                {
                    // The dictionary is filled only while it is empty, so every Style gets its
                    // controller on the first read and later reads reuse those same instances.
                    if (Controllers.Count == 0)
                    {
                        foreach (Style style in Enum.GetValues(typeof(Style)))
                            Controllers[style] = Create(style);
                    }
                    return Controllers;
                }
            }
        }

        /// <summary>An image combo box that shows its items' images and texts and can only pick from them.</summary>
        public static void DefaultUi(this RepositoryItemImageComboBox properties)
        {
            properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            properties.NullText = string.Empty;
        }

        private static StyleController Create(Style style)
        {
            var controller = new StyleController();
            var name = style.ToString();
            // Matching looks for substrings of the enum name and ignores case; for example, a
            // Style named SectionHeader would get a bold font.
            var bold = name.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0
                       || name.IndexOf("Header", StringComparison.OrdinalIgnoreCase) >= 0
                       || name.IndexOf("Caption", StringComparison.OrdinalIgnoreCase) >= 0
                       || name.IndexOf("Title", StringComparison.OrdinalIgnoreCase) >= 0;
            controller.Appearance.Font = new Font(ControlStyles.DefaultFont, bold ? FontStyle.Bold : FontStyle.Regular);
            // Only the first matching colour branch applies, so a name holding both Dark and Link
            // gets the dark colour; a name matching none keeps the default colour.
            if (name.IndexOf("Dark", StringComparison.OrdinalIgnoreCase) >= 0)
                controller.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
            else if (name.IndexOf("Grey", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Gray", StringComparison.OrdinalIgnoreCase) >= 0
                     || name.IndexOf("Hint", StringComparison.OrdinalIgnoreCase) >= 0)
                controller.Appearance.ForeColor = SystemColors.GrayText;
            else if (name.IndexOf("Blue", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Link", StringComparison.OrdinalIgnoreCase) >= 0)
                controller.Appearance.ForeColor = ControlStyles.AccentColor;
            return controller;
        }
    }
}
