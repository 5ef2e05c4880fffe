using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A check box with the product's style.</summary>
    public class GarvanexCheckEdit : CheckEdit, IGarvanexControl
    {
        public GarvanexCheckEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private bool _isChanged;

        /// <summary>Whether the value differs from the stored one (the text is then shown in UiGlobals.UpdatedFieldColor).</summary>
        [Browsable(false), DefaultValue(false)]
        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                Helpers.ChangedFieldMarker.Apply(this, value);
            }
        }
    }
}
