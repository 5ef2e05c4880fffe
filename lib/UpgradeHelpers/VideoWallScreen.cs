using System.Windows;

namespace UpgradeHelpers.V68
{
    /// <summary>
    /// One screen of a DVR-Central video wall.
    /// </summary>
    public class VideoWallScreen
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public Rect Rect { get; set; }
    }
}
