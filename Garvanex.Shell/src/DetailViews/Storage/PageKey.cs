namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>The pages of the storage dialog, as its navigation items name them.</summary>
    public enum PageKey
    {
        Directories,
        DurationQuota,
        RetentionQuota,
        Fallback
    }
}
