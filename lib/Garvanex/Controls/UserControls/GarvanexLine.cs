/*
 * Paints a solid bar of LineWidth pixels in ForeColor. The bar is centred across the control's
 * height when horizontal or across its width when vertical, so the control's own size only sets
 * where the bar sits.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Editors;
using Orientation = Garvanex.Controls.Editors.Orientation;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A separator line across (Horizontal) or down (Vertical) the control.</summary>
    public class GarvanexLine : Control
    {
        private int _lineWidth = 1;
        private Orientation _orientation = Orientation.Horizontal;

        public GarvanexLine()
        {
            // ResizeRedraw repaints on every resize, which keeps the bar centred. The
            // transparent-back-colour style lets a parent's background show around the bar.
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            ForeColor = SystemColors.ControlDark;
        }

        /// <summary>How the line sizes itself when AutoSize is on (it keeps LineWidth across its direction).</summary>
        [DefaultValue(typeof(AutoSizeMode), "GrowOnly")]
        public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.GrowOnly;

        [DefaultValue(1)]
        public int LineWidth
        {
            get { return _lineWidth; }
            // Invalidate queues a repaint so a new width shows at once; Orientation's setter does
            // the same for a new direction.
            set { _lineWidth = value; Invalidate(); }
        }

        [DefaultValue(typeof(Orientation), "Horizontal")]
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
            {
                if (_orientation == Orientation.Horizontal)
                    e.Graphics.FillRectangle(brush, 0, (Height - _lineWidth) / 2, Width, _lineWidth);
                else
                    e.Graphics.FillRectangle(brush, (Width - _lineWidth) / 2, 0, _lineWidth, Height);
            }
        }
    }
}
