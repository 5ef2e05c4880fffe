/*
 * Builds a heading from two stacked parts, a label above a three-pixel GarvanexLine, and exposes
 * the label's text and the line's visibility as its own properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A second-level heading: a bold caption with a line under it (IsLineVisible).</summary>
    public class GarvanexHeading2 : UserControl
    {
        private readonly LabelControl _caption;
        private readonly GarvanexLine _line;

        public GarvanexHeading2()
        {
            _caption = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
            // The caption starts from the control's own font at construction, scaled by 1.2 and
            // made bold, so an 8.25 pt font gives 9.9 pt.
            _caption.Font = new Font(Font.FontFamily, Font.Size * 1.2f, FontStyle.Bold);
            _line = new GarvanexLine { Dock = DockStyle.Top, Height = 3 };
            Controls.Add(_line);
            // WinForms docks controls in reverse order of adding, so the caption, added last,
            // takes the top edge and the line sits just under it.
            Controls.Add(_caption);
            Height = _caption.Height + _line.Height;
        }

        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsLineVisible
        {
            get { return _line.Visible; }
            set { _line.Visible = value; }
        }
    }
}
