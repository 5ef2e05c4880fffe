using System.Collections.Generic;

namespace Garvanex.D2D
{
    /// <summary>A grid of <see cref="GridSize"/> cells (width: columns, height: rows) covered by items.</summary>
    public interface IGridData<TItem> where TItem : IGridCell
    {
        SharpDX.Size2 GridSize { get; set; }

        IList<TItem> Items { get; }
    }
}
