// Stand-in for the central server client library's MotionGrid: the cells of a channel's picture watched for motion
// (row by row, true = watched).
namespace CentralServer
{
    public class MotionGrid
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public bool[] DataArray { get; set; }

        /// <summary>The grid a channel has until one is set: 16 x 12 cells, all watched.</summary>
        public static MotionGrid CreateDefault()
        {
            var grid = new MotionGrid { Width = 16, Height = 12 };
            grid.DataArray = new bool[grid.Width * grid.Height];
            for (var i = 0; i < grid.DataArray.Length; i++)
                grid.DataArray[i] = true;
            return grid;
        }
    }
}
