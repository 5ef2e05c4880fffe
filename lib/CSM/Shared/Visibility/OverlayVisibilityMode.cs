namespace CSM.Shared.Visibility
{
    /// <summary>
    /// Whether the client shows an overlay (a pane, tab, menu or toolbar button). Stored as its
    /// integer value.
    /// </summary>
    public enum OverlayVisibilityMode
    {
        Visible = 0,
        Collapsed = 1,
    }
}
