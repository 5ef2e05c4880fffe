/*
 * A toggle button carrying style settings; each later change to them is applied to the button
 * through ControlStyles.Apply.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A toggle button with the product's style.</summary>
    public class GarvanexCheckButton : CheckButton, IGarvanexControl
    {
        public GarvanexCheckButton()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => ControlStyles.Apply(this, GarvanexControlProperties);
        }

        /// <summary>
        /// Content serialization lets the designer write the nested settings into the existing
        /// object, whose setter is private.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
