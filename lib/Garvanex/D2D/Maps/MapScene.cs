using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garvanex.D2D.Maps
{
    /// <summary>One frame of a map editor: the items with their places in host pixels, and the selection.</summary>
    public class MapScene : IScene
    {
        public MapScene(MapData data, IEnumerable<MapItem> selectedItems, Func<Point, Point> toClient, Rect clientRect)
        {
            Data = data;
            Items = data.GetAllItems().ToList();
            SelectedItems = selectedItems.ToList();
            Locations = Items.ToDictionary(x => x, x => toClient(x.Location));
            ClientRect = clientRect;
            var bounds = data.Bounds;
            MapRect = new Rect(toClient(bounds.TopLeft), toClient(bounds.BottomRight));
        }

        public MapData Data { get; private set; }

        public IList<MapItem> Items { get; private set; }

        public IList<MapItem> SelectedItems { get; private set; }

        public IDictionary<MapItem, Point> Locations { get; private set; }

        public Rect ClientRect { get; private set; }

        /// <summary>The map's bounds in host pixels.</summary>
        public Rect MapRect { get; private set; }
    }
}
