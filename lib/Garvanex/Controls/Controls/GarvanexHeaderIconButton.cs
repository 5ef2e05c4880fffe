using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A flat button of a header bar: a picture (another one while the mouse is over it, pressed or disabled) and
    /// a text beside it.
    /// </summary>
    public class GarvanexHeaderIconButton : Control, IButtonControl, IGarvanexControl
    {
        private bool _hover;
        private bool _pressed;

        public GarvanexHeaderIconButton()
        {
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.ResizeRedraw
                | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.UserPaint, true);
            Appearance = new HeaderIconButtonAppearance();
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            ImageAlignToText = ImageAlignToText.LeftCenter;
            IndentBetweenImageAndText = 4;
            Cursor = Cursors.Hand;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderIconButtonAppearance Appearance { get; private set; }

        public Image Image
        {
            get { return Appearance.Image; }
            set { Appearance.Image = value; Invalidate(); }
        }

        public ImageAlignToText ImageAlignToText { get; set; }

        public int IndentBetweenImageAndText { get; set; }

        /// <summary>Pixels the picture is grown by (negative shrinks it).</summary>
        public int Inflate { get; set; }

        public bool IsRounded { get; set; }

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            if (CanSelect || Enabled) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
        }

        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { _hover = false; _pressed = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { _pressed = true; Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { _pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = !Enabled ? Appearance.DisabledImage ?? Appearance.Image
                : _pressed ? Appearance.PressedImage ?? Appearance.HoverImage ?? Appearance.Image
                : _hover ? Appearance.HoverImage ?? Appearance.Image
                : Appearance.Image;
            var imageSize = image != null ? new Size(image.Width + 2 * Inflate, image.Height + 2 * Inflate) : Size.Empty;
            var textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(e.Graphics, Text, Font);
            var gap = image != null && textSize.Width > 0 ? IndentBetweenImageAndText : 0;
            var imageRight = ImageAlignToText == ImageAlignToText.RightCenter;
            var x = (Width - imageSize.Width - gap - textSize.Width) / 2;
            var imageX = imageRight ? x + textSize.Width + gap : x;
            var textX = imageRight ? x : x + imageSize.Width + gap;
            if (image != null)
                e.Graphics.DrawImage(image, new Rectangle(imageX, (Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height));
            if (textSize.Width > 0)
            {
                var color = !Enabled ? UiGlobals.DisabledTextColor : Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor;
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(textX, (Height - textSize.Height) / 2), color);
            }
        }
    }
}
