using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
    /// <summary>The product's navigation bar (a navigation pane of groups and their entries).</summary>
    public class GarvanexNavBarControl : NavBarControl
    {
    }
}
