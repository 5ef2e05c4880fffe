/*
 * Draws a solid band of ForeColor, LineWidth pixels thick, through the middle of the control. The
 * band is horizontal when the control is at least as wide as it is tall, and vertical otherwise.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Shapes
{
    /// <summary>A straight line across the control, from its top-left to its right edge (or down, when taller than wide).</summary>
    public class Line : Control
    {
        private int _lineWidth = 1;

        public Line()
        {
            // ResizeRedraw repaints the whole control on each resize, so the band stays centred.
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            ForeColor = SystemColors.ControlDark;
        }

        [DefaultValue(1)]
        public int LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
            {
                // Example: a control 100 wide and 10 tall with LineWidth 1 gives y = (10 - 1) / 2
                // = 4, leaving 4 rows above the band and 5 below, since integer division rounds
                // down.
                if (Width >= Height)
                    e.Graphics.FillRectangle(brush, 0, (Height - _lineWidth) / 2, Width, _lineWidth);
                else
                    e.Graphics.FillRectangle(brush, (Width - _lineWidth) / 2, 0, _lineWidth, Height);
            }
        }
    }
}
