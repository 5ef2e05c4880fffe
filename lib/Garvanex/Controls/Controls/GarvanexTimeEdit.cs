/*
 * Makes a time editor that carries a GarvanexControlProperties object. Each Changed event from
 * that object makes ControlStyles.Apply restyle this editor.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A time editor with the product's style.</summary>
    public class GarvanexTimeEdit : TimeEdit, IGarvanexControl
    {
        public GarvanexTimeEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            // Attached once here, so every later change to the properties restyles the editor.
            GarvanexControlProperties.Changed += (s, e) => ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
