/*
 * Hosts a DevExpress MemoEdit in a captioned GarvanexEditBox frame and offers its settings to the
 * designer through MemoEditProperties.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned multi-line text field.</summary>
    public class GarvanexMemoBox : GarvanexEditBox
    {
        private readonly MemoEdit _memoEdit;

        public GarvanexMemoBox()
        {
            // The 60-pixel height gives room for several lines of text.
            _memoEdit = new MemoEdit { Height = 60 };
            SetEditor(_memoEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MemoEdit MemoEdit
        {
            get { return _memoEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemMemoEdit MemoEditProperties
        {
            get { return _memoEdit.Properties; }
        }
    }
}
