using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>Two panels with a movable splitter between them, with the product's style.</summary>
    public class GarvanexSplitContainer : SplitContainerControl
    {
        private GarvanexSplitPanel _panel1;
        private GarvanexSplitPanel _panel2;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new GarvanexSplitPanel Panel1
        {
            get { return _panel1 ?? (_panel1 = new GarvanexSplitPanel(this, true)); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new GarvanexSplitPanel Panel2
        {
            get { return _panel2 ?? (_panel2 = new GarvanexSplitPanel(this, false)); }
        }
    }
}
