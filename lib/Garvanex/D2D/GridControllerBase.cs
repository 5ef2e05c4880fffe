using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using SharpDX;
using Point = System.Windows.Point;
using Rectangle = SharpDX.Rectangle;

namespace Garvanex.D2D
{
    /// <summary>
    /// Editing of a grid covered by items: the items are kept inside the grid, without overlaps and with every cell
    /// covered (<see cref="Normalize"/>); the user selects items with the mouse (click, Ctrl+click, drag), and
    /// selected items are merged into one or split into single cells.
    /// </summary>
    public abstract class GridControllerBase<TData, TItem> : ControllerBase<TData>
        where TData : class, IGridData<TItem>
        where TItem : class, IGridCell
    {
        private readonly List<TItem> _selectedItems = new List<TItem>();
        private Point? _dragStartCell;

        protected GridControllerBase(IUiEventSource eventSource) : base(eventSource)
        {
        }

        public IList<TItem> SelectedItems
        {
            get { return _selectedItems.ToList(); }
        }

        /// <summary>A new item covering <paramref name="cell"/>, made to fill a gap.</summary>
        protected abstract TItem CreateItem(Rectangle cell);

        protected override void OnDataSet()
        {
            _selectedItems.Clear();
        }

        public void SetSelection(IEnumerable<TItem> items)
        {
            _selectedItems.Clear();
            if (items != null && Data != null)
            {
                _selectedItems.AddRange(items.Where(Data.Items.Contains).Distinct());
            }
            Update();
        }

        /// <summary>Sets the grid size and makes the items fit it.</summary>
        public void SetGridSize(int columns, int rows)
        {
            if (Data == null)
            {
                return;
            }
            Data.GridSize = new Size2(Math.Max(1, columns), Math.Max(1, rows));
            Normalize();
        }

        /// <summary>
        /// Clips the items to the grid, drops the ones left empty or overlapping an earlier one, and fills every cell
        /// no item covers with a new single-cell item.
        /// </summary>
        public void Normalize()
        {
            if (Data == null)
            {
                return;
            }
            var size = Data.GridSize;
            var kept = new List<TItem>();
            foreach (var item in Data.Items)
            {
                var cell = Clip(item.Cell, size);
                if (cell.Width <= 0 || cell.Height <= 0 || kept.Any(x => Intersects(x.Cell, cell)))
                {
                    continue;
                }
                item.Cell = cell;
                kept.Add(item);
            }
            for (var y = 0; y < size.Height; y++)
            {
                for (var x = 0; x < size.Width; x++)
                {
                    if (!kept.Any(i => Contains(i.Cell, x, y)))
                    {
                        kept.Add(CreateItem(new Rectangle(x, y, 1, 1)));
                    }
                }
            }
            Data.Items.Clear();
            foreach (var item in kept)
            {
                Data.Items.Add(item);
            }
            _selectedItems.RemoveAll(x => !kept.Contains(x));
        }

        /// <summary>
        /// Merges the selected items into the first of them, which then covers their bounding rectangle; other items
        /// inside or crossing that rectangle are removed and the gaps filled. Returns the merged item.
        /// </summary>
        protected TItem MergeSelected()
        {
            if (Data == null || _selectedItems.Count < 2)
            {
                return null;
            }
            var bounds = _selectedItems.Select(x => x.Cell).Aggregate(Union);
            var merged = _selectedItems[0];
            foreach (var item in Data.Items.Where(x => x != merged && Intersects(x.Cell, bounds)).ToList())
            {
                Data.Items.Remove(item);
            }
            merged.Cell = bounds;
            Normalize();
            _selectedItems.Clear();
            _selectedItems.Add(merged);
            return merged;
        }

        /// <summary>Splits every selected item larger than one cell into single cells; returns the new items.</summary>
        protected IList<TItem> UnmergeSelected()
        {
            var created = new List<TItem>();
            if (Data == null)
            {
                return created;
            }
            foreach (var item in _selectedItems.Where(x => x.Cell.Width > 1 || x.Cell.Height > 1).ToList())
            {
                var cell = item.Cell;
                item.Cell = new Rectangle(cell.X, cell.Y, 1, 1);
                var before = Data.Items.ToList();
                Normalize();
                created.AddRange(Data.Items.Except(before).Where(x => Intersects(x.Cell, cell)));
            }
            _selectedItems.AddRange(created);
            return created;
        }

        /// <summary>The grid cell under a point of the client rectangle, or null outside the grid.</summary>
        public Point? CellAt(Point point)
        {
            if (Data == null || ClientRect.Width <= 0 || ClientRect.Height <= 0)
            {
                return null;
            }
            var x = (int)Math.Floor((point.X - ClientRect.X) * Data.GridSize.Width / ClientRect.Width);
            var y = (int)Math.Floor((point.Y - ClientRect.Y) * Data.GridSize.Height / ClientRect.Height);
            if (x < 0 || y < 0 || x >= Data.GridSize.Width || y >= Data.GridSize.Height)
            {
                return null;
            }
            return new Point(x, y);
        }

        /// <summary>The rectangle (in pixels of the client rectangle) an item is drawn in.</summary>
        public Rect GetItemRect(TItem item)
        {
            if (Data == null || Data.GridSize.Width <= 0 || Data.GridSize.Height <= 0)
            {
                return Rect.Empty;
            }
            var w = ClientRect.Width / Data.GridSize.Width;
            var h = ClientRect.Height / Data.GridSize.Height;
            return new Rect(ClientRect.X + item.Cell.X * w, ClientRect.Y + item.Cell.Y * h, item.Cell.Width * w, item.Cell.Height * h);
        }

        protected override IScene CreateScene(TimeSpan renderTime)
        {
            return new GridScene<TItem>(Data.Items, _selectedItems, GetItemRect);
        }

        protected TItem ItemAt(Point cell)
        {
            return Data == null ? null : Data.Items.FirstOrDefault(x => Contains(x.Cell, (int)cell.X, (int)cell.Y));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var cell = CellAt(new Point(e.X, e.Y));
            _dragStartCell = cell;
            if (cell == null)
            {
                _selectedItems.Clear();
                Update();
                return;
            }
            var item = ItemAt(cell.Value);
            if ((EventSource.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (!_selectedItems.Remove(item))
                {
                    _selectedItems.Add(item);
                }
                _dragStartCell = null;
            }
            else
            {
                _selectedItems.Clear();
                _selectedItems.Add(item);
            }
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragStartCell == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            var cell = CellAt(new Point(e.X, e.Y));
            if (cell == null)
            {
                return;
            }
            var start = _dragStartCell.Value;
            var area = new Rectangle((int)Math.Min(start.X, cell.Value.X), (int)Math.Min(start.Y, cell.Value.Y),
                (int)Math.Abs(start.X - cell.Value.X) + 1, (int)Math.Abs(start.Y - cell.Value.Y) + 1);
            var items = Data.Items.Where(x => Intersects(x.Cell, area)).ToList();
            if (!items.SequenceEqual(_selectedItems))
            {
                _selectedItems.Clear();
                _selectedItems.AddRange(items);
                Update();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragStartCell = null;
        }

        public static bool Intersects(Rectangle a, Rectangle b)
        {
            return a.X < b.X + b.Width && b.X < a.X + a.Width && a.Y < b.Y + b.Height && b.Y < a.Y + a.Height;
        }

        public static bool Contains(Rectangle a, int x, int y)
        {
            return x >= a.X && x < a.X + a.Width && y >= a.Y && y < a.Y + a.Height;
        }

        private static Rectangle Union(Rectangle a, Rectangle b)
        {
            var left = Math.Min(a.X, b.X);
            var top = Math.Min(a.Y, b.Y);
            var right = Math.Max(a.X + a.Width, b.X + b.Width);
            var bottom = Math.Max(a.Y + a.Height, b.Y + b.Height);
            return new Rectangle(left, top, right - left, bottom - top);
        }

        private static Rectangle Clip(Rectangle cell, Size2 size)
        {
            var left = Math.Max(0, cell.X);
            var top = Math.Max(0, cell.Y);
            var right = Math.Min(size.Width, cell.X + cell.Width);
            var bottom = Math.Min(size.Height, cell.Y + cell.Height);
            return new Rectangle(left, top, right - left, bottom - top);
        }
    }
}
