/*
 * Hosts a GarvanexLookupEdit as the editor of a captioned GarvanexEditBox frame.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned drop-down list field.</summary>
    public class GarvanexLookupEditBox : GarvanexEditBox
    {
        private readonly GarvanexLookupEdit _lookUpEdit;

        public GarvanexLookupEditBox()
        {
            _lookUpEdit = new GarvanexLookupEdit();
            SetEditor(_lookUpEdit);
        }

        /// <summary>
        /// Kept out of the property grid and designer code, so the list is filled and configured
        /// from code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexLookupEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }
    }
}
