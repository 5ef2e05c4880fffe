namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>Where the icon of an icon text editor sits: at the left of the text, or over the whole editor.</summary>
    public enum ImageHorizontalAlignment
    {
        Left,
        Full
    }
}
