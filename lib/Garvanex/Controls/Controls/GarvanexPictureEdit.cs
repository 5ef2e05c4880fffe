/*
 * Makes a picture editor that carries a GarvanexControlProperties object. Each time that object
 * reports a change, ControlStyles.Apply restyles this control from it.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A picture box with the product's style.</summary>
    public class GarvanexPictureEdit : PictureEdit, IGarvanexControl
    {
        public GarvanexPictureEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            // The handler runs on every later Changed event, so the style follows each property
            // edit and not just the first.
            GarvanexControlProperties.Changed += (s, e) => ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
