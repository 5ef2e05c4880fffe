using System.Collections.Generic;

namespace Garvanex.D2D.ExclusionGrid
{
    /// <summary>The motion detection grid of a channel: <see cref="Width"/> x <see cref="Height"/> cells.</summary>
    public class ExclusionGridData : IGridData<GridCell>
    {
        public ExclusionGridData()
        {
            GridSize = new SharpDX.Size2(1, 1);
            Items = new List<GridCell>();
        }

        public SharpDX.Size2 GridSize { get; set; }

        public IList<GridCell> Items { get; private set; }

        public int Width
        {
            get { return GridSize.Width; }
        }

        public int Height
        {
            get { return GridSize.Height; }
        }
    }
}
