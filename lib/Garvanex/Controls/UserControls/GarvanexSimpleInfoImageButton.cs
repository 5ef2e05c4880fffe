/*
 * Sets up a rounded 20-by-20 image button whose picture, a circle with an "i" inside, is drawn at
 * construction into a 16-by-16 bitmap.
 */
using System.Drawing;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A small round "i" button that opens more information about the field beside it.</summary>
    public class GarvanexSimpleInfoImageButton : GarvanexImageButton
    {
        public GarvanexSimpleInfoImageButton()
        {
            IsRounded = true;
            Size = new Size(20, 20);
            Appearance.Image = CreateInfoImage();
        }

        private static Image CreateInfoImage()
        {
            var bitmap = new Bitmap(16, 16);
            // The using blocks dispose the Graphics, pen and font once drawing ends. The bitmap
            // itself is returned and kept by Appearance.Image.
            using (var g = Graphics.FromImage(bitmap))
            using (var pen = new Pen(Color.SteelBlue, 1.5f))
            using (var font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            {
                g.DrawEllipse(pen, 1, 1, 13, 13);
                g.DrawString("i", font, Brushes.SteelBlue, 4.5f, 1.5f);
            }
            return bitmap;
        }
    }
}
