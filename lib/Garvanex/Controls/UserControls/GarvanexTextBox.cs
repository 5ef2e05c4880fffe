/*
 * Hosts a GarvanexTextEdit in a captioned GarvanexEditBox frame.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned text field.</summary>
    public class GarvanexTextBox : GarvanexEditBox
    {
        private readonly GarvanexTextEdit _textEdit;

        public GarvanexTextBox()
        {
            _textEdit = new GarvanexTextEdit();
            SetEditor(_textEdit);
        }

        /// <summary>
        /// Hidden from the designer. The editor's settings reach designer code through
        /// TextEditProperties instead, serialized as content of the existing repository item.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexTextEdit TextEdit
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
