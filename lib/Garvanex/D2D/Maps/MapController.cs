/*
 * Edits a map scene inside a host control. Map points become host pixels through one scale and
 * offset, which Fit sets to show the whole map and the wheel changes around the cursor; geographic
 * maps step their tile zoom instead. A mouse press selects the item ItemAt finds and starts
 * dragging it, later moves drag it or report hover changes, and Delete removes the selection.
 * Edits raise Touched, and adding or removing items also raises ItemsCollectionUpdated before the
 * base data update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Garvanex.Infrastructure.Ui;
using Garvanex.Maps.GeoMap;
using Point = System.Windows.Point;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Edits a map scene: shows it scaled into the host (<see cref="Fit"/>, zoom with the wheel), adds items made by
    /// the map's factory, moves the item under the mouse and deletes the selected item with Delete. The first change
    /// raises <see cref="Touched"/>; adding or removing items raises <see cref="ItemsCollectionUpdated"/>.
    /// </summary>
    public class MapController : ControllerBase<MapData>
    {
        private const double ItemRadius = 12;
        /// <summary>
        /// The map-to-host transform, per axis: client = map * _scale + _offset; ToClient and ToMap
        /// use it, and Fit and the wheel change it.
        /// </summary>
        private double _scale = 1;
        private Vector _offset;
        /// <summary>
        /// The item being dragged, from a mouse press until the next mouse up; never the
        /// attribution.
        /// </summary>
        private MapItem _dragItem;
        private MapItem _mouseOverItem;
        /// <summary>
        /// Press point in host pixels; a drag starts only once the mouse is more than 2 pixels away
        /// from it.
        /// </summary>
        private Point _dragStart;
        /// <summary>
        /// Mirrors whether the geographic map has a LockPosition; while true, zoom changes are
        /// ignored.
        /// </summary>
        private bool _lockPosition;

        public MapController(IUiEventSource eventSource) : base(eventSource)
        {
            OsmData = new SlippyMapData();
            SelectedItems = new List<MapItem>();
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(MapItem mapItem)
            {
                MapItem = mapItem;
            }

            public MapItem MapItem { get; private set; }
        }

        public event EventHandler Touched;
        public event EventHandler ItemsCollectionUpdated;
        public event EventHandler<ItemEventArgs> ItemClicked;
        public event EventHandler<ItemEventArgs> ItemMouseOver;

        /// <summary>Makes the items the user adds; set by the editor.</summary>
        public IMapDataFactory DataFactory { get; set; }

        public SlippyMapData OsmData { get; private set; }

        public IList<MapItem> SelectedItems { get; private set; }

        /// <summary>The zoom level of a geographic map (tile zoom, 0..19); image maps keep 0.</summary>
        public int ZoomLevel
        {
            get
            {
                var geo = Data as GeoMap.MapData;
                return geo != null ? geo.ZoomLevel : 0;
            }
            set
            {
                var geo = Data as GeoMap.MapData;
                if (geo == null || _lockPosition)
                {
                    return;
                }
                // Clamped to 0..19, so a step past either end does nothing: for example, 19 + 1
                // stays 19.
                geo.ZoomLevel = Math.Max(0, Math.Min(19, value));
                Touch();
                Update();
            }
        }

        /// <summary>Whether a geographic map is locked to its present view.</summary>
        public bool LockPosition
        {
            get { return _lockPosition; }
            set
            {
                _lockPosition = value;
                var geo = Data as GeoMap.MapData;
                if (geo != null)
                {
                    // Locking stores the current centre and zoom as the locked view, which Reset
                    // returns to; unlocking clears it.
                    geo.LockPosition = value ? new GeoPosition { Coordinate = geo.CenterCoordinate, Zoom = geo.ZoomLevel } : null;
                }
                Touch();
                Update();
            }
        }

        protected override void OnDataSet()
        {
            SelectedItems.Clear();
            var geo = Data as GeoMap.MapData;
            // The lock flag is read from the newly set map, so a saved lock stays in force.
            _lockPosition = geo != null && geo.LockPosition != null;
        }

        /// <summary>Scales the map so that all of it is seen in the host.</summary>
        public void Fit()
        {
            if (Data == null)
            {
                return;
            }
            var bounds = Data.Bounds;
            // Skipped for empty bounds or an empty client rectangle to avoid dividing by zero;
            // Update still runs.
            if (bounds.Width > 0 && bounds.Height > 0 && ClientRect.Width > 0 && ClientRect.Height > 0)
            {
                // The smaller ratio keeps the whole map inside and centres it on the other axis.
                // Example: bounds 100 x 100 at the origin and client 400 x 200 at the origin give
                // scale = min(4, 2) = 2 and offset = ((400 - 200) / 2, 0) = (100, 0), so map point
                // (50, 50) lands at host pixel (200, 100), the client's centre.
                _scale = Math.Min(ClientRect.Width / bounds.Width, ClientRect.Height / bounds.Height);
                _offset = new Vector(ClientRect.X - bounds.X * _scale + (ClientRect.Width - bounds.Width * _scale) / 2,
                    ClientRect.Y - bounds.Y * _scale + (ClientRect.Height - bounds.Height * _scale) / 2);
            }
            Update();
        }

        /// <summary>Goes to the geographic map's home view (or its locked view); an image map is fitted.</summary>
        public void Reset()
        {
            var geo = Data as GeoMap.MapData;
            // The locked view wins over the home view; an image map has neither and is only
            // fitted.
            var position = geo == null ? null : geo.LockPosition ?? geo.HomePosition;
            if (position != null)
            {
                geo.CenterCoordinate = position.Coordinate ?? geo.CenterCoordinate;
                geo.ZoomLevel = position.Zoom;
            }
            Fit();
        }

        /// <summary>Adds a new item of <paramref name="type"/> in the middle of the map; null when the map has none.</summary>
        public MapItem AddItem(MapItemType type)
        {
            if (Data == null || DataFactory == null)
            {
                return null;
            }
            var item = DataFactory.CreateMapItem(Data, type);
            if (item == null)
            {
                return null;
            }
            item.SceneData = Data;
            var bounds = Data.Bounds;
            // New items start at the centre of the map's bounds, which is (0.5, 0.5) on a
            // geographic map's unit square.
            item.Location = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            Data.Items.Add(item);
            SelectedItems.Clear();
            SelectedItems.Add(item);
            OnItemsCollectionUpdated();
            return item;
        }

        public bool RemoveItem(MapItem item)
        {
            if (Data == null || !Data.Items.Remove(item))
            {
                return false;
            }
            SelectedItems.Remove(item);
            OnItemsCollectionUpdated();
            return true;
        }

        /// <summary>A map point in host pixels.</summary>
        public Point ToClient(Point mapPoint)
        {
            return new Point(mapPoint.X * _scale + _offset.X, mapPoint.Y * _scale + _offset.Y);
        }

        public Point ToMap(Point clientPoint)
        {
            return _scale > 0 ? new Point((clientPoint.X - _offset.X) / _scale, (clientPoint.Y - _offset.Y) / _scale) : clientPoint;
        }

        public MapItem ItemAt(Point clientPoint)
        {
            if (Data == null)
            {
                return null;
            }
            var attribution = Data.Attribution;
            // The attribution sits in the client's bottom-right corner at its drawn size and is
            // tested before the items, so it wins where both overlap.
            if (attribution != null && ClientRect.Width > 0)
            {
                var rect = new Rect(ClientRect.Right - attribution.RealSize.Width, ClientRect.Bottom - attribution.RealSize.Height,
                    attribution.RealSize.Width, attribution.RealSize.Height);
                if (rect.Contains(clientPoint))
                {
                    return attribution;
                }
            }
            // Items are searched from the end of the list back, so of overlapping items the later
            // one is found; the distance is measured in host pixels, so the hit area keeps its
            // size at any zoom.
            return Data.Items.Reverse().FirstOrDefault(x => (ToClient(x.Location) - clientPoint).Length <= ItemRadius);
        }

        protected override IScene CreateScene(TimeSpan renderTime)
        {
            return new MapScene(Data, SelectedItems, ToClient, ClientRect);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var item = ItemAt(new Point(e.X, e.Y));
            // Every press clears the selection, so a click on empty space deselects.
            SelectedItems.Clear();
            if (item != null && !(item is Attribution))
            {
                SelectedItems.Add(item);
                _dragItem = item;
                _dragStart = new Point(e.X, e.Y);
            }
            if (item != null)
            {
                var handler = ItemClicked;
                if (handler != null)
                {
                    handler(this, new ItemEventArgs(item));
                }
            }
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var point = new Point(e.X, e.Y);
            // The 2-pixel threshold keeps a plain click from moving the item. The item's location
            // becomes the cursor's map point, so its centre jumps to the cursor instead of keeping
            // the grab offset.
            if (_dragItem != null && e.Button == MouseButtons.Left && (point - _dragStart).Length > 2)
            {
                _dragItem.Location = ToMap(point);
                Touch();
                Update();
                return;
            }
            var item = ItemAt(point);
            if (item != _mouseOverItem)
            {
                _mouseOverItem = item;
                var handler = ItemMouseOver;
                if (handler != null)
                {
                    handler(this, new ItemEventArgs(item));
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragItem = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Data is GeoMap.MapData)
            {
                // Geographic maps step the tile zoom by one per wheel event, whatever the size of
                // the delta, through ZoomLevel, which clamps the value and ignores it while the
                // map is locked.
                ZoomLevel += Math.Sign(e.Delta);
                return;
            }
            // Image maps zoom by 1.2 per event around the cursor, so the map point under the
            // cursor stays there. Example: scale 2, offset (100, 0) and cursor (200, 100) give
            // anchor (50, 50); the scale becomes 2.4 and the offset (200 - 120, 100 - 120) = (80,
            // -20), and ToClient(50, 50) is again (200, 100).
            var factor = e.Delta > 0 ? 1.2 : 1 / 1.2;
            var anchor = ToMap(new Point(e.X, e.Y));
            _scale *= factor;
            _offset = new Vector(e.X - anchor.X * _scale, e.Y - anchor.Y * _scale);
            Update();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && SelectedItems.Count > 0)
            {
                // A copy is iterated because RemoveItem also removes from SelectedItems, and
                // changing that list while enumerating it would break the loop.
                foreach (var item in SelectedItems.ToList())
                {
                    RemoveItem(item);
                }
            }
        }

        private void OnItemsCollectionUpdated()
        {
            // Touched comes first, then ItemsCollectionUpdated, then the base data update.
            Touch();
            var handler = ItemsCollectionUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            OnDataUpdated();
        }

        private void Touch()
        {
            var handler = Touched;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
