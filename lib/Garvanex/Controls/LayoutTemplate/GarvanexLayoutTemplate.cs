/*
 * Fills the panel with a single docked WfHost, made in the constructor and exposed read-only
 * through WfHost.
 */
using System.Windows.Forms;
using Garvanex.D2D.BetterWfHost;

namespace Garvanex.Controls.LayoutTemplate
{
    /// <summary>The layout template editor's drawing area.</summary>
    public class GarvanexLayoutTemplate : DevExpress.XtraEditors.PanelControl
    {
        public GarvanexLayoutTemplate()
        {
            WfHost = new WfHost { Dock = DockStyle.Fill };
            Controls.Add(WfHost);
        }

        public WfHost WfHost { get; private set; }
    }
}
