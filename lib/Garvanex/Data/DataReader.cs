using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The client's cache of configuration objects, filled from the server kind by kind. GetData reads afresh;
    /// GetCached* read the server only for kinds not yet cached.
    /// </summary>
    public class DataReader
    {
        private readonly Session _session;
        private readonly object _sync = new object();
        private readonly EntitySet _cache = new EntitySet();
        private readonly HashSet<Type> _cachedTypes = new HashSet<Type>();

        public DataReader(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Reads the kinds from the server into the cache and returns a copy of them, with the resource rows
        /// (the tables name the servers, devices and sources their objects refer to from them).
        /// </summary>
        public EntitySet GetData(IEnumerable<CSObjectTypes> objectTypes)
        {
            var types = objectTypes.Concat(new[] { CSObjectTypes.Resource }).Distinct().ToList();
            Read(types);
            return CopyFromCache(types);
        }

        public EntityMap<T> GetData<T>() where T : ICSObject
        {
            Read(new[] { GetObjectType<T>() });
            return GetCachedData<T>();
        }

        /// <summary>A copy of the cached objects of T, read from the server first when T is not cached yet.</summary>
        public EntityMap<T> GetCachedData<T>() where T : ICSObject
        {
            return (EntityMap<T>)GetCachedDataDirect<T>().Copy();
        }

        /// <summary>The cache's own map of T; callers must not change it.</summary>
        public EntityMap<T> GetCachedDataDirect<T>() where T : ICSObject
        {
            EnsureCached(typeof(T));
            lock (_sync) return _cache.GetEntityMap<T>();
        }

        /// <summary>A copy of the cached object of T with that id, or the default when there is none.</summary>
        public T GetCachedItem<T>(int id) where T : ICSObject
        {
            var value = GetCachedEntity<T>(id);
            return value == null ? default(T) : (T)value.Clone();
        }

        /// <summary>The cached object of T with that id itself, or the default when there is none.</summary>
        public T GetCachedEntity<T>(int id) where T : ICSObject
        {
            T value;
            return GetCachedDataDirect<T>().TryGetValue(id, out value) ? value : default(T);
        }

        public void Refresh(IEnumerable<CSObjectTypes> objectTypes)
        {
            Read(objectTypes.Distinct().ToList());
        }

        public void Refresh<T>() where T : ICSObject
        {
            Read(new[] { GetObjectType<T>() });
        }

        public void ReadDeviceModels()
        {
            var models = _session.DataManager.Do(x => x.GetDeviceModels());
            lock (_sync)
            {
                var map = _cache.GetEntityMap<DeviceModel>();
                map.Clear();
                foreach (var model in models)
                    map[model.Id] = model;
                _cachedTypes.Add(typeof(DeviceModel));
            }
        }

        /// <summary>A copy of the whole cache.</summary>
        public EntitySet CopyCache()
        {
            lock (_sync) return _cache.Copy();
        }

        public EntitySet CopyFromCache(params CSObjectTypes[] objectTypes)
        {
            return CopyFromCache((IEnumerable<CSObjectTypes>)objectTypes);
        }

        /// <summary>A copy of the cached kinds listed (empty maps for kinds not cached).</summary>
        public EntitySet CopyFromCache(IEnumerable<CSObjectTypes> objectTypes)
        {
            var set = new EntitySet();
            lock (_sync)
            {
                foreach (var objectType in objectTypes.Distinct())
                {
                    var info = new CsObjectInfo(objectType);
                    if (info.Type == null)
                        continue;
                    var map = _cache[info.Type];
                    set.Add(info.Type, map != null ? map.Copy() : info.CreateEntityMap());
                }
            }
            return set;
        }

        /// <summary>Forgets every cached kind; the next read goes to the server.</summary>
        public void Clear()
        {
            lock (_sync) _cachedTypes.Clear();
        }

        private void EnsureCached(Type type)
        {
            bool cached;
            lock (_sync) cached = _cachedTypes.Contains(type);
            if (!cached)
            {
                if (type == typeof(DeviceModel))
                    ReadDeviceModels();
                else
                    Read(new[] { CsObjectInfo.GetObjectType(type) });
            }
        }

        private void Read(IList<CSObjectTypes> objectTypes)
        {
            // Kinds this client has no model class for (ChannelSetting, Position, ... which a refresh may list)
            // cannot be cached; they are left out.
            var infos = objectTypes.Select(x => new CsObjectInfo(x)).Where(x => x.Type != null).ToList();
            if (infos.Count == 0) return;
            objectTypes = infos.Select(x => x.CsObjectType).ToList();
            var request = new ObjectRequestEx();
            request.ObjectTypes.AddRange(objectTypes);
            var result = _session.DataManager.GetObjects(request);
            lock (_sync)
            {
                foreach (var info in infos)
                {
                    var map = info.CreateEntityMap();
                    foreach (var value in result.Objects.Where(x => x.ObjectType == info.CsObjectType))
                        map.Set(value);
                    _cache.Add(info.Type, map);
                    _cachedTypes.Add(info.Type);
                }
            }
        }

        private static CSObjectTypes GetObjectType<T>()
        {
            var objectType = CsObjectInfo.GetObjectType(typeof(T));
            if (objectType == CSObjectTypes.Undefined)
                throw new NotSupportedException(string.Format("{0} is not a model type.", typeof(T).Name));
            return objectType;
        }
    }
}
