using Garvanex.Controls.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The style sheet: the default font and the font and colours each control style kind gives a control.
    /// </summary>
    public static class ControlStyles
    {
        static ControlStyles()
        {
            DefaultFont = SystemFonts.MessageBoxFont ?? Control.DefaultFont;
            AccentColor = Color.FromArgb(0, 102, 204);
        }

        public static Font DefaultFont { get; set; }

        public static Color AccentColor { get; set; }

        /// <summary>Gives the control the look of its style kind and style controller.</summary>
        public static void Apply(Control control, GarvanexControlProperties properties)
        {
            var kind = properties.ControlStyle.ToString();
            if (Contains(kind, "Bold") || Contains(kind, "Caption") || Contains(kind, "Header") || Contains(kind, "Title"))
                control.Font = new Font(DefaultFont, FontStyle.Bold);
            else if (properties.ControlStyle != default(ControlStyleKind))
                control.Font = DefaultFont;
            var controller = properties.UiStyleConrtollerStyle.ToString();
            if (Contains(controller, "Blue") && control is ButtonBase)
            {
                // A link-styled button (ButtonLinkBlue) is blue text on its parent's background.
                var link = Contains(controller, "Link");
                if (!link) control.BackColor = AccentColor;
                control.ForeColor = link ? AccentColor : Color.White;
            }
        }

        private static bool Contains(string text, string part)
        {
            return text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
