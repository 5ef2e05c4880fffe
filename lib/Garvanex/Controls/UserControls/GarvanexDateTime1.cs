/*
 * Puts one date-and-time editor under the base caption and forwards IsDateVisible to it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>A captioned date and time field (IsDateVisible: false shows the time only).</summary>
    public class GarvanexDateTime1 : GarvanexEditBox
    {
        private readonly GarvanexDateTimeEdit _dateTimeEdit;
        private bool _isDateVisible = true;

        public GarvanexDateTime1()
        {
            _dateTimeEdit = new GarvanexDateTimeEdit();
            SetEditor(_dateTimeEdit);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexDateTimeEdit DateTimeEdit
        {
            get { return _dateTimeEdit; }
        }

        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return _isDateVisible; }
            set
            {
                // The value is kept here for the getter and also forwarded to the editor. Setting
                // the editor's own IsDateVisible directly leaves this getter unchanged.
                _isDateVisible = value;
                _dateTimeEdit.IsDateVisible = value;
            }
        }
    }
}
