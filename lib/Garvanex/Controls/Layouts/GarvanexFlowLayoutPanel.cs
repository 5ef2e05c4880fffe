/*
 * A FlowLayoutPanel that carries GarvanexControlProperties and applies the shared control styles
 * to itself again each time those properties raise Changed.
 */
using Garvanex.Controls.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>A flow layout with the product's style.</summary>
    public class GarvanexFlowLayoutPanel : FlowLayoutPanel, IGarvanexControl
    {
        public GarvanexFlowLayoutPanel()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        /// <summary>
        /// Content serialization makes the designer write the settings held by this object into the
        /// form code, instead of assigning a new object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
