using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A label with the product's style.</summary>
    public class GarvanexLabel : LabelControl, IGarvanexControl
    {
        public GarvanexLabel()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            HyperlinkClick += (s, e) =>
            {
                if (!OpenHyperlinks) return;
                // A link that the system cannot open (no browser or mail program) does nothing.
                try { System.Diagnostics.Process.Start(e.Link); }
                catch (System.Exception) { }
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private StyleController _styleController;

        /// <summary>The shared look (font, colours) the label takes; null keeps its own.</summary>
        [DefaultValue(null)]
        public StyleController StyleController
        {
            get { return _styleController; }
            set
            {
                _styleController = value;
                if (value == null) return;
                if (value.Appearance.Font != null) Font = value.Appearance.Font;
                if (!value.Appearance.ForeColor.IsEmpty) ForeColor = value.Appearance.ForeColor;
            }
        }

        /// <summary>
        /// Whether links in the label's HTML text open (in the system's browser or mail program)
        /// when clicked.
        /// </summary>
        [DefaultValue(false)]
        public bool OpenHyperlinks { get; set; }
    }
}
