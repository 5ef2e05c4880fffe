/*
 * Like the plain look-up box, hosts a GarvanexLookupEdit in a captioned frame, but also publishes
 * the editor's Properties so the designer can set and save them.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned look-up field whose editor's settings are offered as LookUpEditProperties.</summary>
    public class GarvanexLookupEditBox2 : GarvanexEditBox
    {
        private readonly GarvanexLookupEdit _lookUpEdit;

        public GarvanexLookupEditBox2()
        {
            _lookUpEdit = new GarvanexLookupEdit();
            SetEditor(_lookUpEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexLookupEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }

        /// <summary>
        /// The editor itself is hidden from the designer. Its repository settings are written
        /// through this property instead, as content of the existing object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemLookUpEdit LookUpEditProperties
        {
            get { return _lookUpEdit.Properties; }
        }
    }
}
