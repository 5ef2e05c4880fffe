namespace Garvanex.Shell.Views.MainView
{
    /// <summary>
    /// The positions of the pages (and their navigation items) in the main window's settings and automated backup
    /// dialogs.
    /// </summary>
    public enum PageIndecies
    {
        Configuration = 0,
        Status = 1,
        Settings = 0
    }
}
