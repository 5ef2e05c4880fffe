/*
 * A flat button that paints itself: OnPaint fills the background with the nearest opaque
 * ancestor's colour, shades the face on hover or press, and centres the image and text. The mouse
 * and enabled overrides keep _hover and _pressed current and repaint. CurrentImage chooses the
 * image for that state, and both painting and GetPreferredSize use it, so a state image of another
 * size changes the preferred size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A flat button drawn from images: Appearance.Image normally, HoverImage under the mouse, PressedImage while pressed and
    /// DisabledImage while disabled. Inflate widens the drawn area around the image, IsRounded draws it as an ellipse.
    /// </summary>
    public class GarvanexImageButton : SimpleButton, IGarvanexControl
    {
        /// <summary>
        /// Stands in for the base Appearance through the new property below, and holds the state
        /// images.
        /// </summary>
        private readonly GarvanexButtonAppearance _appearance = new GarvanexButtonAppearance();
        private bool _hover;
        private bool _pressed;

        public GarvanexImageButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            // Grows to show its image and text whole (GrowOnly: never below its designed size).
            AutoSize = true;
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new GarvanexButtonAppearance Appearance
        {
            get { return _appearance; }
        }

        [DefaultValue(0)]
        public int Inflate { get; set; }

        [DefaultValue(false)]
        public bool IsRounded { get; set; }

        [DefaultValue(0)]
        public int IndentBetweenImageAndText { get; set; }

        public ImageAlignToText ImageAlignToText { get; set; }

        public BorderStyles BorderStyle { get; set; }

        /// <summary>The image for the button's present state.</summary>
        public Image CurrentImage
        {
            get
            {
                // The order is disabled, pressed, hover, normal; a state with no image falls
                // through to the next, and a missing Appearance.Image falls back to the button's
                // Image.
                if (!Enabled && _appearance.DisabledImage != null) return _appearance.DisabledImage;
                if (_pressed && _appearance.PressedImage != null) return _appearance.PressedImage;
                if (_hover && _appearance.HoverImage != null) return _appearance.HoverImage;
                return _appearance.Image ?? Image;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }

        /// <summary>
        /// Leaving also ends a press, so a press dragged off the button stops showing as pressed.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { _hover = false; _pressed = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { _pressed = true; Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { _pressed = false; Invalidate(); base.OnMouseUp(e); }

        /// <summary>
        /// Repaints so the disabled image and grey text show at once.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var image = CurrentImage;
            var text = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            // The indent counts only when there are both an image and text. For example, a 16×16
            // image, 40×15 text, indent 4, Inflate 2 and no padding give width 16+40+4+4 = 64 and
            // height max(16,15)+4 = 20.
            var width = (image != null ? image.Width : 0) + text.Width + (image != null && text.Width > 0 ? IndentBetweenImageAndText : 0);
            var height = Math.Max(image != null ? image.Height : 0, text.Height);
            var size = new Size(width + 2 * Inflate + Padding.Horizontal, height + 2 * Inflate + Padding.Vertical);
            // Growing only, it keeps its designed size where its content is smaller.
            return AutoSizeMode == AutoSizeMode.GrowOnly ? new Size(Math.Max(size.Width, Width), Math.Max(size.Height, Height)) : size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            // A transparent parent shows its own parent's colour (cleared with Transparent the button turns black).
            var back = Parent;
            while (back != null && back.BackColor.A < 255) back = back.Parent;
            g.Clear(back != null ? back.BackColor : BackColor);
            var bounds = ClientRectangle;
            if (_hover || _pressed)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The shade is ForeColor at alpha 30 on hover and 60 while pressed.
                using (var brush = new SolidBrush(Color.FromArgb(_pressed ? 60 : 30, ForeColor)))
                {
                    // One pixel is taken off the width and height so the ellipse's right and
                    // bottom edges stay inside the client area.
                    if (IsRounded) g.FillEllipse(brush, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    else g.FillRectangle(brush, bounds);
                }
            }

            var image = CurrentImage;
            var textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            var gap = image != null && textSize.Width > 0 ? IndentBetweenImageAndText : 0;
            var width = (image != null ? image.Width : 0) + gap + textSize.Width;
            // The image and text are centred as one block, so a 64-wide client with 60 pixels of
            // content starts at x = 2.
            var x = bounds.X + (bounds.Width - width) / 2;
            // Right alignments put the text first and the image after it; every other alignment
            // puts the image first.
            var textFirst = ImageAlignToText == ImageAlignToText.RightCenter || ImageAlignToText == ImageAlignToText.RightTop || ImageAlignToText == ImageAlignToText.RightBottom;
            // The text is grey when the button is disabled; otherwise it uses Appearance.ForeColor
            // only if its UseForeColor option is set, else the button's ForeColor.
            var color = Enabled ? (_appearance.Options.UseForeColor ? _appearance.ForeColor : ForeColor) : SystemColors.GrayText;
            if (textFirst)
            {
                DrawText(g, x, bounds, textSize, color);
                if (image != null) g.DrawImage(image, x + textSize.Width + gap, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
            }
            else
            {
                if (image != null) g.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                DrawText(g, x + (image != null ? image.Width : 0) + gap, bounds, textSize, color);
            }
        }

        private void DrawText(Graphics g, int x, Rectangle bounds, Size textSize, Color color)
        {
            if (textSize.Width == 0) return;
            // Vertically centred by integer division, like the image.
            TextRenderer.DrawText(g, Text, Font, new Point(x, bounds.Y + (bounds.Height - textSize.Height) / 2), color);
        }
    }
}
