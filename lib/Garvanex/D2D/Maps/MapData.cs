using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garvanex.D2D.Maps
{
    /// <summary>The scene of a map editor: the map's items on a plane of <see cref="Bounds"/>.</summary>
    public abstract class MapData : ICloneable
    {
        protected MapData()
        {
            Items = new List<MapItem>();
        }

        /// <summary>Copies the other map with copies of its items, which then belong to this copy.</summary>
        protected MapData(MapData other)
        {
            Items = new List<MapItem>();
            foreach (var item in other.Items)
            {
                var copy = (MapItem)item.Clone();
                copy.SceneData = this;
                Items.Add(copy);
            }
            if (other.Attribution != null)
            {
                Attribution = (Attribution)other.Attribution.Clone();
                Attribution.SceneData = this;
            }
        }

        public IList<MapItem> Items { get; private set; }

        /// <summary>The plane the items are placed on, in map units.</summary>
        public abstract Rect Bounds { get; }

        /// <summary>The map's attribution text (geographic maps); null when there is none.</summary>
        public Attribution Attribution { get; protected set; }

        /// <summary>Every item of the map, the attribution not included.</summary>
        public IEnumerable<MapItem> GetAllItems()
        {
            return Items.ToList();
        }

        public abstract object Clone();
    }
}
