namespace Garvanex.D2D
{
    /// <summary>An item of a cell grid (a view port, a video wall screen) covering a rectangle of whole cells.</summary>
    public interface IGridCell
    {
        SharpDX.Rectangle Cell { get; set; }
    }
}
