using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned text field.</summary>
    public class GarvanexTextBox : GarvanexEditBox
    {
        private readonly TextEdit _textEdit;

        public GarvanexTextBox()
        {
            _textEdit = new TextEdit();
            SetEditor(_textEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEditProperties
        {
            get { return _textEdit.Properties; }
        }
    }
}
