namespace Garvanex.Controls.Controls
{
    /// <summary>An icon button for a view or window header (back, forward, menus, refresh).</summary>
    public class GarvanexHeaderIconButton : GarvanexIconButton
    {
    }
}
