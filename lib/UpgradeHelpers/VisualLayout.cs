using System.Collections.Generic;

namespace UpgradeHelpers.V68
{
    /// <summary>
    /// A DVR-Central layout: a grid of RowCount x ColumnCount cells and its panes, in order.
    /// </summary>
    public class VisualLayout
    {
        public VisualLayout()
        {
            LayoutViewPorts = new List<LayoutViewPort>();
        }

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public List<LayoutViewPort> LayoutViewPorts { get; private set; }
    }
}
