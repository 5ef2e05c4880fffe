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

        bool Remove(int id);

        IEntityMap Copy();

        /// <summary>Applies the ids the server gave to the objects created by an update (UpdateResult.Map).</summary>
        void Update(CSObjectTypes objectType, UpdateResult result);
    }
}
