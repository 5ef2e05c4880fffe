using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
    /// <summary>The navigation-pane look of the product's navigation bars, in the named skin.</summary>
    public class GarvanexSkinNavigationPaneViewInfoRegistrator : SkinNavigationPaneViewInfoRegistrator
    {
        public GarvanexSkinNavigationPaneViewInfoRegistrator(string skinName) : base(skinName)
        {
        }
    }
}
