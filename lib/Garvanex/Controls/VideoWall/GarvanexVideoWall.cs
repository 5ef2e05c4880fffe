/*
 * Fills a DevExpress panel with a WfHost docked to fill it and exposes that host as WfHost.
 */
using System.Windows.Forms;
using Garvanex.D2D.BetterWfHost;

namespace Garvanex.Controls.VideoWall
{
    /// <summary>The video wall editor's drawing area.</summary>
    public class GarvanexVideoWall : DevExpress.XtraEditors.PanelControl
    {
        public GarvanexVideoWall()
        {
            WfHost = new WfHost { Dock = DockStyle.Fill };
            Controls.Add(WfHost);
        }

        public WfHost WfHost { get; private set; }
    }
}
