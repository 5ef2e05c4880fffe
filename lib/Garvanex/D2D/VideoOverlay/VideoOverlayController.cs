/*
 * Lets the user select, drag and resize areas laid over a video. Items are kept in scene units
 * inside Data.Bounds. ToClient maps them linearly onto ClientRect and ToScene maps back, and the
 * mouse handlers work in scene units. A left press picks the topmost item under the cursor and
 * keeps the grab offset, moves drag it inside the bounds, a release ends the drag, and the wheel
 * scales the first selected item about its centre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Point = System.Windows.Point;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// Edits the items over a video: pressing on an item selects it, dragging moves it inside the picture, and the
    /// wheel resizes the selected item. Each change raises <see cref="ControllerBase{TData}.DataUpdated"/>.
    /// </summary>
    public class VideoOverlayController : ControllerBase<VideoOverlayData>, IDisposable
    {
        /// <summary>
        /// SelectedItems hands out a copy of this list, so callers cannot change the selection
        /// through it.
        /// </summary>
        private readonly List<VideoOverlayItem> _selectedItems = new List<VideoOverlayItem>();
        private VideoOverlayItem _dragItem;
        /// <summary>
        /// The grab point relative to the dragged item's corner, in scene units, so the item does
        /// not jump to the cursor.
        /// </summary>
        private Vector _dragOffset;

        public VideoOverlayController(IUiEventSource eventSource) : base(eventSource)
        {
        }

        public IList<VideoOverlayItem> SelectedItems
        {
            get { return _selectedItems.ToList(); }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>Selects the first item when none is selected, so that its properties are shown.</summary>
        public void EnsureSelection()
        {
            // Returns when any selected item is still in Data.Items; a selection made only of
            // removed items is replaced by the first item.
            if (Data == null || Data.Items.Count == 0 || _selectedItems.Any(Data.Items.Contains))
            {
                return;
            }
            _selectedItems.Clear();
            _selectedItems.Add(Data.Items[0]);
            Update();
        }

        protected override void OnDataSet()
        {
            _selectedItems.Clear();
            // With exactly one item it is selected at once; otherwise new data starts with nothing
            // selected.
            if (Data != null && Data.Items.Count == 1)
            {
                _selectedItems.Add(Data.Items[0]);
            }
        }

        public Rect ToClient(Rect sceneRect)
        {
            // A zero or negative width or height would give no usable scale, so the rectangle is
            // returned unchanged.
            if (Data == null || Data.Bounds.Width <= 0 || Data.Bounds.Height <= 0)
            {
                return sceneRect;
            }
            // With the unit square as bounds and a 640×480 client at the origin, the scene rect
            // (0.5, 0.5, 0.25, 0.25) becomes (320, 240, 160, 120).
            var sx = ClientRect.Width / Data.Bounds.Width;
            var sy = ClientRect.Height / Data.Bounds.Height;
            return new Rect(ClientRect.X + (sceneRect.X - Data.Bounds.X) * sx, ClientRect.Y + (sceneRect.Y - Data.Bounds.Y) * sy,
                sceneRect.Width * sx, sceneRect.Height * sy);
        }

        public Point ToScene(Point clientPoint)
        {
            if (Data == null || ClientRect.Width <= 0 || ClientRect.Height <= 0)
            {
                return clientPoint;
            }
            // The inverse of ToClient: with the same sizes, client (320, 240) gives scene (0.5,
            // 0.5).
            return new Point(Data.Bounds.X + (clientPoint.X - ClientRect.X) * Data.Bounds.Width / ClientRect.Width,
                Data.Bounds.Y + (clientPoint.Y - ClientRect.Y) * Data.Bounds.Height / ClientRect.Height);
        }

        protected override IScene CreateScene(TimeSpan renderTime)
        {
            return new VideoOverlayScene(Data.Items, _selectedItems, ToClient);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Data == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            var point = ToScene(new Point(e.X, e.Y));
            // Searched in reverse so that the last item, drawn on top, wins where items overlap.
            var item = Data.Items.Reverse().FirstOrDefault(x => x.HitTest(point));
            _selectedItems.Clear();
            if (item != null)
            {
                _selectedItems.Add(item);
                _dragItem = item;
                // Pressing at (0.5, 0.5) on an item at (0.4, 0.45) gives the offset (0.1, 0.05).
                _dragOffset = point - item.Location;
            }
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragItem == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            var location = ToScene(new Point(e.X, e.Y)) - _dragOffset;
            var bounds = Data.Bounds;
            // Clamps so that the whole rectangle stays inside the bounds: in the unit square, an
            // item 0.3 wide can have x from 0 to 0.7. Max is applied last, so an item wider than
            // the bounds sits at bounds.X.
            var x = Math.Max(bounds.X, Math.Min(bounds.Right - _dragItem.Rectangle.Width, location.X));
            var y = Math.Max(bounds.Y, Math.Min(bounds.Bottom - _dragItem.Rectangle.Height, location.Y));
            _dragItem.Location = new Point(x, y);
            OnDataUpdated();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release of any button ends the drag.
            _dragItem = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var item = _selectedItems.FirstOrDefault();
            if (item == null)
            {
                return;
            }
            // Only the sign of Delta counts. Each notch grows the item by 5% or shrinks it by the
            // inverse, so one notch up and one down restore the size, up to rounding.
            var factor = e.Delta > 0 ? 1.05 : 1 / 1.05;
            var center = item.Rectangle.Center();
            var size = new Size(item.Rectangle.Width * factor, item.Rectangle.Height * factor);
            // Keeps the centre: a 0.2 × 0.2 item centred at (0.5, 0.5) becomes 0.21 × 0.21 with
            // its corner at (0.395, 0.395). The result is not clamped to the bounds.
            item.Rectangle = new Rect(new Point(center.X - size.Width / 2, center.Y - size.Height / 2), size);
            OnDataUpdated();
        }

        public void Dispose()
        {
            IsDisposed = true;
            _selectedItems.Clear();
            _dragItem = null;
        }
    }
}
