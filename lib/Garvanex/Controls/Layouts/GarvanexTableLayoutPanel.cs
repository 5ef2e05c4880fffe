using Garvanex.Controls.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>A table layout with the product's style.</summary>
    public class GarvanexTableLayoutPanel : TableLayoutPanel, IGarvanexControl
    {
        public GarvanexTableLayoutPanel()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>
        /// The row and column styles a form's resources give the table. The settings read from resources are
        /// detached (Mono's base setter refuses them), so their styles are taken over; the Designer code places the
        /// controls in their cells itself.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TableLayoutSettings LayoutSettings
        {
            get { return base.LayoutSettings; }
            set
            {
                ColumnStyles.Clear();
                foreach (ColumnStyle style in value.ColumnStyles)
                    ColumnStyles.Add(new ColumnStyle(style.SizeType, style.Width));
                RowStyles.Clear();
                foreach (RowStyle style in value.RowStyles)
                    RowStyles.Add(new RowStyle(style.SizeType, style.Height));
            }
        }

        /// <summary>
        /// Every row and column has a style (AutoSize where none was given, with a share of 100 for
        /// when code switches it to Percent), so code may adjust the style of any row or column.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            while (RowStyles.Count < RowCount)
                RowStyles.Add(new RowStyle(SizeType.AutoSize, 100F));
            while (ColumnStyles.Count < ColumnCount)
                ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 100F));
            base.OnLayout(levent);
        }
    }
}
