using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>Text measuring for grid column widths.</summary>
    public static class Utils
    {
        /// <summary>The size text takes in font when wrapped at maxWidth pixels.</summary>
        public static SizeF MeasureString(string text, Font font, int maxWidth)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                return graphics.MeasureString(text ?? string.Empty, font ?? Control.DefaultFont, maxWidth);
            }
        }
    }
}
