/*
 * Makes a marquee progress bar that carries a GarvanexControlProperties object. Whenever that
 * object raises Changed, ControlStyles.Apply restyles this bar from its current values.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A running (marquee) progress bar with the product's style.</summary>
    public class GarvanexProgressBar : MarqueeProgressBarControl, IGarvanexControl
    {
        public GarvanexProgressBar()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            // The handler is attached once in the constructor, so every later change of the
            // properties restyles the bar.
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
