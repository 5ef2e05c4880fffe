/*
 * Holds one entity map per object type. The indexer returns null for a type without a map, while
 * GetEntityMap<T> creates and stores an empty map instead, so reading through it changes the set.
 * Copy fills a new set with each map's own Copy, so the two sets have separate dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Data
{
    /// <summary>Entity maps by object type: a consistent set of configuration objects.</summary>
    public class EntitySet : IEnumerable<KeyValuePair<Type, IEntityMap>>
    {
        private readonly Dictionary<Type, IEntityMap> _maps = new Dictionary<Type, IEntityMap>();

        public IEntityMap this[Type type]
        {
            get
            {
                IEntityMap map;
                return _maps.TryGetValue(type, out map) ? map : null;
            }
        }

        public IEnumerable<Type> Types
        {
            get { return _maps.Keys; }
        }

        public void Add(Type type, IEntityMap map)
        {
            // The indexer assignment replaces a map already stored under the type, where
            // Dictionary.Add would throw on the duplicate key.
            _maps[type] = map;
        }

        /// <summary>The map of T; an empty one is added when the set has none.</summary>
        public EntityMap<T> GetEntityMap<T>() where T : CentralServer.ICSObject
        {
            IEntityMap map;
            if (!_maps.TryGetValue(typeof(T), out map))
            {
                map = new EntityMap<T>();
                // Add cannot meet a duplicate here, because TryGetValue has just found no entry
                // for typeof(T).
                _maps.Add(typeof(T), map);
            }
            // The cast throws InvalidCastException when the map that Add stored under typeof(T) is
            // not an EntityMap<T>.
            return (EntityMap<T>)map;
        }

        public IEnumerable<IEntityMap> Values
        {
            get { return _maps.Values; }
        }

        public IEnumerator<KeyValuePair<Type, IEntityMap>> GetEnumerator()
        {
            return _maps.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public EntitySet Copy()
        {
            var copy = new EntitySet();
            // The new set's dictionary holds what each map's Copy returns, in place of the maps
            // themselves.
            foreach (var pair in _maps)
                copy.Add(pair.Key, pair.Value.Copy());
            return copy;
        }
    }
}
