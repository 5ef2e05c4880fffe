using System;
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>The objects of one kind, by id, whatever their type.</summary>
    public interface IEntityMap
    {
        Type EntityType { get; }

        int Count { get; }

        IEnumerable<ICSObject> Objects { get; }

        /// <summary>The objects, typed as the map's own type.</summary>
        System.Collections.IEnumerable Values { get; }

        void Set(ICSObject value);

        /// <summary>Adds value under id (an object not yet on the server keeps its client id).</summary>
        void AddObject(int id, ICSObject value);

        bool Remove(int id);

        IEntityMap Copy();

        /// <summary>Prepares the map for lookups by value (title uniqueness checks) over many objects.</summary>
        void CreateIndices();

        /// <summary>Takes the objects of objectType that result holds, in place of those the map had.</summary>
        void Update(CSObjectTypes objectType, ObjectResult result);
    }
}
