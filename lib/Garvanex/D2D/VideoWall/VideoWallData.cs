using System.Collections.Generic;

namespace Garvanex.D2D.VideoWall
{
    /// <summary>A video wall being edited: a grid of <see cref="GridSize"/> cells covered by screens.</summary>
    public class VideoWallData : IGridData<Screen>
    {
        public VideoWallData()
        {
            GridSize = new SharpDX.Size2(1, 1);
            Items = new List<Screen>();
        }

        public SharpDX.Size2 GridSize { get; set; }

        public IList<Screen> Items { get; private set; }

        public IEnumerable<Screen> Screens
        {
            get { return Items; }
        }
    }
}
