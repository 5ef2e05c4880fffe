/*
 * Names two directions: horizontal and vertical.
 */
namespace Garvanex.Controls.Editors
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
