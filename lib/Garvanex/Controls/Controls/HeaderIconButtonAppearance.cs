using System.Drawing;

namespace Garvanex.Controls.Controls
{
    /// <summary>The pictures and text colour of a header icon button in each of its states.</summary>
    public class HeaderIconButtonAppearance
    {
        public Image Image { get; set; }

        public Image HoverImage { get; set; }

        public Image PressedImage { get; set; }

        public Image DisabledImage { get; set; }

        public Color ForeColor { get; set; }
    }
}
