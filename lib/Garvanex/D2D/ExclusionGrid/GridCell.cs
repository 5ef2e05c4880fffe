namespace Garvanex.D2D.ExclusionGrid
{
    /// <summary>One cell of a motion detection grid; an excluded cell is not watched for motion.</summary>
    public class GridCell : IGridCell
    {
        public GridCell(SharpDX.Rectangle cell, ExclusionGridData owner)
        {
            Cell = cell;
            Owner = owner;
        }

        public SharpDX.Rectangle Cell { get; set; }

        public ExclusionGridData Owner { get; private set; }

        public bool IsExcluded { get; set; }
    }
}
