/*
 * Shows one wizard step as a panel with a 36-pixel image strip on the left and, to its right, a
 * name line above a grey description line. IsDone and the two colours all go through UpdateLook,
 * which picks the background and makes the name bold for finished steps. Text and Step are two
 * names for the same label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// One step in a wizard's list of steps: its image, its name (Step, or Text) and a description under it, coloured
    /// by whether it is done (IsDone).
    /// </summary>
    public class GarvanexWizardItem : PanelControl
    {
        private readonly PictureBox _image;
        private readonly Label _text;
        private readonly Label _description;
        private bool _isDone;
        /// <summary>
        /// A light blue for finished steps; unfinished steps are transparent by default.
        /// </summary>
        private Color _doneBackColor = Color.FromArgb(214, 234, 248);
        private Color _undoneBackColor = Color.Transparent;

        public GarvanexWizardItem()
        {
            _image = new PictureBox { Dock = DockStyle.Left, Width = 36, SizeMode = PictureBoxSizeMode.CenterImage, BackColor = Color.Transparent };
            _text = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
            // AutoEllipsis ends a description that does not fit its line with an ellipsis.
            _description = new Label { Dock = DockStyle.Top, Height = 17, AutoEllipsis = true, TextAlign = ContentAlignment.TopLeft, BackColor = Color.Transparent, ForeColor = SystemColors.GrayText };
            Controls.Add(_description);
            Controls.Add(_text);
            // Docking runs in reverse order of adding. The image, added last, takes the left edge
            // first; the name then takes the top of what remains, and the description docks under
            // it.
            Controls.Add(_image);
            // Applies the unfinished look from the start, since IsDone begins false.
            UpdateLook();
        }

        public Image Image
        {
            get { return _image.Image; }
            set { _image.Image = value; }
        }

        [Localizable(true)]
        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        /// <summary>The step's name.</summary>
        [Localizable(true)]
        public string Step
        {
            get { return _text.Text; }
            // Writes the same label as Text, so setting either replaces what the other set.
            set { _text.Text = value; }
        }

        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        [DefaultValue(false)]
        public bool IsDone
        {
            get { return _isDone; }
            set { _isDone = value; UpdateLook(); }
        }

        public Color DoneBackColor
        {
            get { return _doneBackColor; }
            set { _doneBackColor = value; UpdateLook(); }
        }

        public Color UndoneBackColor
        {
            get { return _undoneBackColor; }
            set { _undoneBackColor = value; UpdateLook(); }
        }

        private void UpdateLook()
        {
            BackColor = _isDone ? _doneBackColor : _undoneBackColor;
            // A new font is built from the panel's current Font each time, bold for a finished
            // step. A later change of the panel's Font reaches the name only on the next
            // UpdateLook call.
            _text.Font = new Font(Font, _isDone ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
