/*
 * Builds video-wall table rows for either a wall group or a single wall. Only the wall constructor
 * fills ScreenCount and Matrix, so a group row leaves them at zero and null.
 */
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using System;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls
{
    public class VideoWallsTableItem : ResourceTableItem
    {
        public VideoWallsTableItem(VideoWallGroup videoWallGroup)
            : base(videoWallGroup)
        {
        }

        public VideoWallsTableItem(VideoWall videoWall)
             : base(videoWall)
        {
            try
            {
                // The row count is passed as the first format argument and the column count as the
                // second. If reading the screens or sizes throws anything, the row falls back to
                // zero screens and a 0-by-0 matrix in the default format.
                ScreenCount = videoWall.GetScreens().Count;
                Matrix = String.Format(Resources.VideoWallsTableItem_Matrix_Format, videoWall.RowCount, videoWall.ColumnCount);
            }
            catch
            {
                ScreenCount = 0;
                Matrix = String.Format(Resources.VideoWallsTableItem_Matrix_DefaultFormat, 0, 0);
            }
        }

        public String Matrix
        {
            get;
            private set;
        }

        public Int32 ScreenCount
        {
            get;
            private set;
        }
    }
}
