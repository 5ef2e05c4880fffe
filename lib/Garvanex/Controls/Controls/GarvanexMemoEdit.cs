using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A multi-line text editor with the product's style.</summary>
    public class GarvanexMemoEdit : MemoEdit, IGarvanexControl
    {
        public GarvanexMemoEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>Scroll bars appear only when the text does not fit.</summary>
        [DefaultValue(false)]
        public bool AutoScrollBars { get; set; }

        /// <summary>The editor grows with its text up to Properties.LinesCount lines.</summary>
        [DefaultValue(false)]
        public bool AutoHeight { get; set; }
    }
}
