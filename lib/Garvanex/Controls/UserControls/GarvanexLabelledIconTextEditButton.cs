/*
 * Lines up a caption on the left of a GarvanexIconTextEditButton that fills the rest of the row,
 * and takes the row's height from the inner control.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A caption on the left of an icon text editor with a button (e.g. "Server: [icon name] [Change]").</summary>
    public class GarvanexLabelledIconTextEditButton : UserControl, IGarvanexControl
    {
        private readonly DevExpress.XtraEditors.LabelControl _caption;

        public GarvanexLabelledIconTextEditButton()
        {
            // The caption grows sideways with its text. The top padding of 4 lowers it toward the
            // editor's text line, and the right padding leaves a 6-pixel gap before the editor.
            _caption = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Left, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal, Padding = new Padding(0, 4, 6, 0) };
            GarvanexIconTextEditButton = new GarvanexIconTextEditButton { Dock = DockStyle.Fill };
            Controls.Add(GarvanexIconTextEditButton);
            // Added last, the caption is docked first, so it claims the left edge before the fill
            // control takes the remaining width.
            Controls.Add(_caption);
            Height = GarvanexIconTextEditButton.Height;
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexIconTextEditButton GarvanexIconTextEditButton { get; private set; }

        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }
    }
}
