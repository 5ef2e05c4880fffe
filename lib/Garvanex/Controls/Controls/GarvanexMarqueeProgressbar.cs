using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A progress bar that runs while the end of the work is not known.</summary>
    public class GarvanexMarqueeProgressbar : MarqueeProgressBarControl, IGarvanexControl
    {
        public GarvanexMarqueeProgressbar()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }
    }
}
