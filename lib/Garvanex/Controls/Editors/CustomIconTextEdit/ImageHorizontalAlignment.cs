namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>Where an icon text editor draws its icon: before the text (Left), or over the whole box (Full).</summary>
    public enum ImageHorizontalAlignment
    {
        Left,
        Right,
        Full
    }
}
