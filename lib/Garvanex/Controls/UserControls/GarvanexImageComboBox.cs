/*
 * Hosts a DevExpress ImageComboBoxEdit as the editor of a captioned GarvanexEditBox frame.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned drop-down list of items with icons.</summary>
    public class GarvanexImageComboBox : GarvanexEditBox
    {
        private readonly ImageComboBoxEdit _imageComboBoxEdit;

        public GarvanexImageComboBox()
        {
            _imageComboBoxEdit = new ImageComboBoxEdit();
            SetEditor(_imageComboBoxEdit);
        }

        /// <summary>
        /// Hidden from the property grid and from designer code, so its items and settings are set
        /// in code at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageComboBoxEdit ImageComboBoxEdit
        {
            get { return _imageComboBoxEdit; }
        }
    }
}
