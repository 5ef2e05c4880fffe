/*
 * Stores objects of one model type in a SortedDictionary keyed by Id, so enumeration runs in
 * ascending id order. IEntityMap exposes the map untyped, so caches can handle maps of any kind
 * alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>Objects of type T by id.</summary>
    public class EntityMap<T> : SortedDictionary<int, T>, IEntityMap where T : ICSObject
    {
        public EntityMap()
        {
        }

        public EntityMap(IEnumerable<T> values)
        {
            foreach (var value in values)
                this[value.Id] = value;
        }

        public Type EntityType
        {
            get { return typeof(T); }
        }

        public IEnumerable<ICSObject> Objects
        {
            get { return Values.Cast<ICSObject>(); }
        }

        System.Collections.IEnumerable IEntityMap.Values
        {
            get { return Values; }
        }

        public void AddObject(int id, ICSObject value)
        {
            // Add throws when the id is already present, and the cast throws when value is not a
            // T; Set overwrites instead.
            Add(id, (T)value);
        }

        public void Set(ICSObject value)
        {
            this[value.Id] = (T)value;
        }

        /// <summary>The map is sorted by id and lookups by value scan it, so there is nothing to build.</summary>
        public void CreateIndices()
        {
        }

        public IEntityMap Copy()
        {
            // The copy holds each value's Clone result rather than the value itself.
            return new EntityMap<T>(Values.Select(x => (T)x.Clone()));
        }

        public void Update(CSObjectTypes objectType, ObjectResult result)
        {
            // The map is emptied first, so a null result leaves it empty. Only objects of the
            // given kind that are also a T are kept.
            Clear();
            if (result == null)
                return;
            foreach (var value in result.Objects.Where(x => x.ObjectType == objectType).OfType<T>())
                this[value.Id] = value;
        }
    }
}
