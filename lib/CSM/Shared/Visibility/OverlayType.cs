namespace CSM.Shared.Visibility
{
    /// <summary>
    /// The client's UI elements whose visibility the administrator sets. Stored as its integer
    /// value, so members keep their numbers; None marks a stored value that names no element.
    /// Each member's OverlayTypeAttribute gives its default visibility.
    /// </summary>
    public enum OverlayType
    {
        None = 0,

        [OverlayType(OverlayVisibilityMode.Visible)] LayoutsPane = 1,
        [OverlayType(OverlayVisibilityMode.Visible)] ChannelsPane = 2,
        [OverlayType(OverlayVisibilityMode.Visible)] PlaybackChannelsPane = 3,

        [OverlayType(OverlayVisibilityMode.Visible)] LiveTab = 4,
        [OverlayType(OverlayVisibilityMode.Visible)] PlaybackTab = 5,
        [OverlayType(OverlayVisibilityMode.Visible)] SequenceExplorerTab = 6,
        [OverlayType(OverlayVisibilityMode.Visible)] MotionExplorerTab = 7,
        [OverlayType(OverlayVisibilityMode.Visible)] NotificationsTab = 8,
        [OverlayType(OverlayVisibilityMode.Visible)] LibraryTab = 9,

        [OverlayType(OverlayVisibilityMode.Visible)] FileMenuButton = 10,
        [OverlayType(OverlayVisibilityMode.Visible)] EditMenuButton = 11,
        [OverlayType(OverlayVisibilityMode.Visible)] ViewMenuButton = 12,
        [OverlayType(OverlayVisibilityMode.Visible)] HelpMenuButton = 13,
        [OverlayType(OverlayVisibilityMode.Visible)] Connections = 14,

        [OverlayType(OverlayVisibilityMode.Visible)] MultiWindowLiveToolbarButton = 15,
        [OverlayType(OverlayVisibilityMode.Visible)] LayoutsLiveToolbarButton = 16,
    }
}
