using System.Drawing;
using DevExpress.Utils;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The look of an image button: besides the normal image (Image, ImageIndex) it keeps the images the button shows
    /// while the mouse is over it, while it is pressed and while it is disabled.
    /// </summary>
    public class GarvanexButtonAppearance : AppearanceObject
    {
        private Image _hoverImage;
        private Image _pressedImage;
        private Image _disabledImage;

        public Image HoverImage { get { return _hoverImage; } set { _hoverImage = value; } }

        public Image PressedImage { get { return _pressedImage; } set { _pressedImage = value; } }

        public Image DisabledImage { get { return _disabledImage; } set { _disabledImage = value; } }

        public int HoverImageIndex { get; set; }

        public int PressedImageIndex { get; set; }

        public int DisabledImageIndex { get; set; }
    }
}
