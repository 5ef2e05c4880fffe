/*
 * A drop-down button that reapplies its style through ControlStyles.Apply each time its
 * GarvanexControlProperties change.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A button with a drop-down part, with the product's style.</summary>
    public class GarvanexDropDownButton : DropDownButton, IGarvanexControl
    {
        public GarvanexDropDownButton()
        {
            // The settings start at their defaults and raise no Changed, so nothing is applied
            // until a property takes a different value.
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
