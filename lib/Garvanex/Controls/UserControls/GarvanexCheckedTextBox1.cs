using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A check box with a text field beside it: the text applies only while the box is checked, and with
    /// IsPanelAutoDisabled the field is disabled while it is not.
    /// </summary>
    public class GarvanexCheckedTextBox1 : GarvanexEditBox
    {
        private readonly GarvanexCheckEdit _checkEdit;
        private readonly GarvanexTextEdit _textEdit;
        private bool _isPanelAutoDisabled = true;

        public GarvanexCheckedTextBox1()
        {
            _checkEdit = new GarvanexCheckEdit { Dock = DockStyle.Left, Width = 24 };
            _textEdit = new GarvanexTextEdit { Dock = DockStyle.Fill };
            var panel = new Panel { Height = _textEdit.Height };
            // The text field keeps the height of its text (a font set later changes it); the row follows it.
            _textEdit.SizeChanged += (s, e) => panel.Height = _textEdit.Height;
            panel.Controls.Add(_textEdit);
            panel.Controls.Add(_checkEdit);
            _checkEdit.CheckedChanged += (s, e) => UpdateEnabled();
            SetEditor(panel);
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

        /// <summary>Whether the text field is disabled while the box is unchecked.</summary>
        [DefaultValue(true)]
        public bool IsPanelAutoDisabled
        {
            get { return _isPanelAutoDisabled; }
            set { _isPanelAutoDisabled = value; UpdateEnabled(); }
        }

        private void UpdateEnabled()
        {
            _textEdit.Enabled = !_isPanelAutoDisabled || _checkEdit.Checked;
        }
    }
}
