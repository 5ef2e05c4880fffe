/*
 * Stacks a check box, a password field, a caption label and a second password field in one panel,
 * which the captioned-field base takes as its editor. The check box's CheckedChanged and the
 * IsPanelAutoDisabled setter both run UpdateEnabled, which enables or disables both fields
 * together. IsReenterPasswordEnabled only shows or hides the second field and its caption.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A check box ("set a password") with a password field and, with IsReenterPasswordEnabled, a second field to type it
    /// again (Description2 is its caption). With IsPanelAutoDisabled the fields are disabled while the box is unchecked.
    /// </summary>
    public class GarvanexCheckedPasswordBox2 : GarvanexEditBox
    {
        private readonly GarvanexCheckEdit _checkEdit;
        private readonly GarvanexTextEdit _textEdit;
        private readonly GarvanexTextEdit _textEdit2;
        private readonly Label _description2;
        private bool _isPanelAutoDisabled = true;
        private bool _isReenterPasswordEnabled = true;

        public GarvanexCheckedPasswordBox2()
        {
            _checkEdit = new GarvanexCheckEdit { Dock = DockStyle.Top };
            _textEdit = new GarvanexTextEdit { Dock = DockStyle.Top };
            // Both fields mask their input with the system password character.
            _textEdit.Properties.UseSystemPasswordChar = true;
            _description2 = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 18 };
            _textEdit2 = new GarvanexTextEdit { Dock = DockStyle.Top };
            _textEdit2.Properties.UseSystemPasswordChar = true;
            var panel = new Panel();
            // Docked controls are laid out in reverse order of addition. The check box, added
            // last, ends up on top, followed by the first field, the caption and then the second
            // field.
            panel.Controls.Add(_textEdit2);
            panel.Controls.Add(_description2);
            panel.Controls.Add(_textEdit);
            panel.Controls.Add(_checkEdit);
            // The height is taken once, from the four parts as they are at this point.
            panel.Height = _checkEdit.Height + _textEdit.Height + _description2.Height + _textEdit2.Height;
            _checkEdit.CheckedChanged += (s, e) => UpdateEnabled();
            SetEditor(panel);
            // Sets the fields' enabled state at once, instead of waiting for the first
            // CheckedChanged.
            UpdateEnabled();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexCheckEdit CheckEdit
        {
            get { return _checkEdit; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexTextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexTextEdit TextEdit2
        {
            get { return _textEdit2; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit CheckEditProperties
        {
            get { return _checkEdit.Properties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEditProperties
        {
            get { return _textEdit.Properties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEdit1Properties
        {
            // Returns the same properties object as TextEditProperties.
            get { return _textEdit.Properties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEdit2Properties
        {
            get { return _textEdit2.Properties; }
        }

        /// <summary>The caption of the second (re-enter) field.</summary>
        [Localizable(true)]
        public string Description2
        {
            get { return _description2.Text; }
            set { _description2.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsPanelAutoDisabled
        {
            get { return _isPanelAutoDisabled; }
            // Reapplies the state right away, so a change shows without the box being touched.
            set { _isPanelAutoDisabled = value; UpdateEnabled(); }
        }

        /// <summary>Whether the second field (type the password again) is shown.</summary>
        [DefaultValue(true)]
        public bool IsReenterPasswordEnabled
        {
            get { return _isReenterPasswordEnabled; }
            set
            {
                _isReenterPasswordEnabled = value;
                // The chained assignment shows or hides the second field and its caption together;
                // their enabled state is left to UpdateEnabled.
                _textEdit2.Visible = _description2.Visible = value;
            }
        }

        private void UpdateEnabled()
        {
            // Example: with auto-disable on, an unchecked box gives false and disables both
            // fields; with auto-disable off, the result is always true.
            var enabled = !_isPanelAutoDisabled || _checkEdit.Checked;
            _textEdit.Enabled = enabled;
            _textEdit2.Enabled = enabled;
        }
    }
}
