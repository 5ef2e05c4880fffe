using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned text field: a label above a text editor.</summary>
    public class GarvanexTextBox : UserControl
    {
        private readonly LabelControl _caption;
        private readonly TextEdit _textEdit;
        private Size _editMaximumSize;

        public GarvanexTextBox()
        {
            _caption = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
            _textEdit = new TextEdit { Dock = DockStyle.Top };
            Controls.Add(_textEdit);
            Controls.Add(_caption);
            Height = _caption.Height + _textEdit.Height + Padding.Vertical;
        }

        /// <summary>The caption shown above the editor.</summary>
        [Localizable(true)]
        public override string Text
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItemTextEdit TextEditProperties
        {
            get { return _textEdit.Properties; }
        }

        /// <summary>The editor's largest size; an empty dimension does not limit it.</summary>
        public Size EditMaximumSize
        {
            get { return _editMaximumSize; }
            set
            {
                _editMaximumSize = value;
                _textEdit.MaximumSize = value;
            }
        }
    }
}
