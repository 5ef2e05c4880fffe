using System.Collections.Generic;

namespace UpgradeHelpers.V68
{
    /// <summary>
    /// A DVR-Central video wall: a grid of RowCount x ColumnCount cells and its screens.
    /// </summary>
    public class VideoWall
    {
        public VideoWall()
        {
            Screens = new List<VideoWallScreen>();
        }

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public List<VideoWallScreen> Screens { get; private set; }
    }
}
