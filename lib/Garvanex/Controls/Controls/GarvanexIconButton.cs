namespace Garvanex.Controls.Controls
{
    /// <summary>An image button that shows an icon, with the product's style.</summary>
    public class GarvanexIconButton : GarvanexImageButton
    {
    }
}
