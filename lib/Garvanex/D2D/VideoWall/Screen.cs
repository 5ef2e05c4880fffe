namespace Garvanex.D2D.VideoWall
{
    /// <summary>
    /// A rectangle of whole cells of a video wall. A used screen is a real monitor of the wall, numbered by
    /// <see cref="Index"/> (from 1); unused ones fill the rest of the grid.
    /// </summary>
    public class Screen : IGridCell, IUiPropertiesProvider
    {
        public Screen(SharpDX.Rectangle cell, VideoWallData owner)
        {
            Cell = cell;
            Owner = owner;
        }

        public SharpDX.Rectangle Cell { get; set; }

        public VideoWallData Owner { get; private set; }

        public bool IsUsed { get; set; }

        public string Title { get; set; }

        public int Index { get; set; }

        public IUiProperties GetUiProperties(object context)
        {
            return IsUsed ? new ScreenUiProperties(this) : null;
        }
    }
}
