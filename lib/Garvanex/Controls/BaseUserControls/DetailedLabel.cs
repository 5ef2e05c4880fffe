/*
 * A user control that stacks a bold caption above a grey details line. Both are top-docked labels
 * that grow in height with their text, and Text reads and writes the caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>A caption in bold with a line of details under it.</summary>
    public class DetailedLabel : UserControl
    {
        private readonly LabelControl _caption;
        private readonly LabelControl _details;

        public DetailedLabel()
        {
            _details = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, ForeColor = SystemColors.GrayText };
            _caption = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
            // This is a bold copy of the control's font at construction, so a later Font change on
            // the control does not reach the caption.
            _caption.Font = new Font(Font, FontStyle.Bold);
            // The details label is added before the caption so that, with both docked to the top,
            // the caption takes the top edge and the details sit under it.
            Controls.Add(_details);
            Controls.Add(_caption);
            // The height is summed only once, from the labels' heights here, so later text changes
            // do not resize the control.
            Height = _caption.Height + _details.Height;
        }

        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Localizable(true)]
        public string Details
        {
            get { return _details.Text; }
            set { _details.Text = value; }
        }

        [Localizable(true)]
        public override string Text
        {
            get { return Caption; }
            set { Caption = value; }
        }
    }
}
