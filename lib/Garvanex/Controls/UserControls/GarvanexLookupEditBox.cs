using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned drop-down list field.</summary>
    public class GarvanexLookupEditBox : GarvanexEditBox
    {
        private readonly LookUpEdit _lookUpEdit;

        public GarvanexLookupEditBox()
        {
            _lookUpEdit = new LookUpEdit();
            SetEditor(_lookUpEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LookUpEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }
    }
}
