using System.Linq;
using System.Windows.Forms;
using SharpDX;
using Point = System.Windows.Point;

namespace Garvanex.D2D.ExclusionGrid
{
    /// <summary>
    /// Edits a motion detection grid over the channel's video: pressing on a cell switches it between watched and
    /// excluded, and dragging paints the same state over the cells passed.
    /// </summary>
    public class ExclusionGridController : GridControllerBase<ExclusionGridData, GridCell>, System.IDisposable
    {
        private bool? _paintExcluded;

        public ExclusionGridController(IUiEventSource eventSource) : base(eventSource)
        {
        }

        protected override GridCell CreateItem(Rectangle cell)
        {
            return new GridCell(cell, Data);
        }

        /// <summary>Sets the grid size; cells outside the new grid go and new cells are watched.</summary>
        public void Resize(int columns, int rows)
        {
            if (Data == null || (Data.Width == columns && Data.Height == rows))
            {
                return;
            }
            SetGridSize(columns, rows);
            OnDataUpdated();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var cell = CellAt(new Point(e.X, e.Y));
            var item = cell == null ? null : ItemAt(cell.Value);
            if (item == null || e.Button != MouseButtons.Left || IsDisposed)
            {
                return;
            }
            _paintExcluded = !item.IsExcluded;
            Paint(item);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_paintExcluded == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            var cell = CellAt(new Point(e.X, e.Y));
            var item = cell == null ? null : ItemAt(cell.Value);
            if (item != null && item.IsExcluded != _paintExcluded.Value)
            {
                Paint(item);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _paintExcluded = null;
        }

        private void Paint(GridCell item)
        {
            item.IsExcluded = _paintExcluded.Value;
            OnDataUpdated();
        }

        public bool IsDisposed { get; private set; }

        /// <summary>Ends the editing: input no longer changes the grid.</summary>
        public void Dispose()
        {
            IsDisposed = true;
            _paintExcluded = null;
        }

        /// <summary>Sets every cell to <paramref name="excluded"/>.</summary>
        public void SetAll(bool excluded)
        {
            if (Data == null || Data.Items.All(x => x.IsExcluded == excluded))
            {
                return;
            }
            foreach (var item in Data.Items)
            {
                item.IsExcluded = excluded;
            }
            OnDataUpdated();
        }
    }
}
