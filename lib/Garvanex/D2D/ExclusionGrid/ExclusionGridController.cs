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
        private Point? _lastCell;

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
            _lastCell = cell;
            Paint(item);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_paintExcluded == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            var cell = CellAt(new Point(e.X, e.Y));
            if (cell == null)
            {
                return;
            }
            // The mouse may pass several cells between two moves: every cell on the way is painted.
            var from = _lastCell ?? cell.Value;
            var steps = (int)System.Math.Max(System.Math.Abs(cell.Value.X - from.X), System.Math.Abs(cell.Value.Y - from.Y));
            for (var i = 1; i <= steps || (steps == 0 && i == 1); i++)
            {
                var t = steps == 0 ? 1.0 : (double)i / steps;
                var step = new Point(System.Math.Round(from.X + (cell.Value.X - from.X) * t), System.Math.Round(from.Y + (cell.Value.Y - from.Y) * t));
                var item = ItemAt(step);
                if (item != null && item.IsExcluded != _paintExcluded.Value)
                {
                    Paint(item);
                }
            }
            _lastCell = cell;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _paintExcluded = null;
            _lastCell = null;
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
