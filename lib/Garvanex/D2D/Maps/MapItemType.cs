namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Kinds of map items, stored as the server map item's Type. The editor's tool buttons use the same values:
    /// BUTTONS and Map name the map-link tool, USERBUTTONS the user-button tool.
    /// </summary>
    public enum MapItemType
    {
        Camera = 1,
        MapLink = 2,
        UserButton = 3,
        Map = MapLink,
        BUTTONS = MapLink,
        USERBUTTONS = UserButton
    }
}
