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
        /// Every row and column has a style (AutoSize where none was given), so code may adjust the
        /// style of any row or column of the table.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            while (RowStyles.Count < RowCount)
                RowStyles.Add(new RowStyle(SizeType.AutoSize));
            while (ColumnStyles.Count < ColumnCount)
                ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            base.OnLayout(levent);
        }
    }
}
