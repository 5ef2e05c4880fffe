/*
 * Gives other controls a filling panel to sit in, with a description label docked at the bottom
 * that stays hidden until IsDescriptionVisible is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>Frames other controls as one field: a panel for them and an optional description below.</summary>
    public class GarvanexWrapper : UserControl
    {
        private readonly LabelControl _description;

        public GarvanexWrapper()
        {
            Panel = new Panel { Dock = DockStyle.Fill };
            // Vertical auto-size lets the description grow to as many lines as its text needs; the
            // label starts hidden.
            _description = new LabelControl { Dock = DockStyle.Bottom, AutoSizeMode = LabelAutoSizeMode.Vertical, Visible = false };
            Controls.Add(Panel);
            // Added last, the description docks first and takes the bottom edge. The panel fills
            // the rest, or all of it while the description is hidden.
            Controls.Add(_description);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel { get; private set; }

        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            // Setting the text does not show the label; IsDescriptionVisible does that.
            set { _description.Text = value; }
        }

        [DefaultValue(false)]
        public bool IsDescriptionVisible
        {
            get { return _description.Visible; }
            set { _description.Visible = value; }
        }
    }
}
