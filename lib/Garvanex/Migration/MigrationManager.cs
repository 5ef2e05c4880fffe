using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>
    /// Works out and carries out an import: reads the imported objects (Fill) and the target configuration
    /// (FillServerData), decides for each object whether it is created or already there (Inititalize, which fills
    /// the context's MigrationData), and sends the objects to create to the server (Migrate2). Created objects get
    /// new ids, and their references to other imported objects follow them; the imported server stands for the
    /// provider's target server.
    /// </summary>
    public class MigrationManager
    {
        private readonly MigrationContext _context;
        private readonly List<ICSObject> _sourceObjects = new List<ICSObject>();
        private readonly Dictionary<Type, List<ICSObject>> _targetObjects = new Dictionary<Type, List<ICSObject>>();
        private readonly Dictionary<int, int> _idMap = new Dictionary<int, int>();
        private IConfigurationDataProvider _provider;

        public MigrationManager(MigrationContext context)
        {
            _context = context;
        }

        /// <summary>Takes the imported objects of the kinds the context imports.</summary>
        public void Fill(IConfigurationDataProvider provider)
        {
            _provider = provider;
            var kinds = new HashSet<Type>(_context.CSObjectTypes.Select(x => x.GetObjectType()).Where(x => x != null));
            _sourceObjects.Clear();
            _sourceObjects.AddRange(provider.GetObjects().Where(x => x != null && kinds.Any(k => k.IsInstanceOfType(x))));
        }

        /// <summary>Takes the target configuration's objects of the kinds imported.</summary>
        public void FillServerData()
        {
            _targetObjects.Clear();
            foreach (var type in _context.CSObjectTypes.Select(x => x.GetObjectType()).Where(x => x != null).Distinct())
            {
                var map = _context.TargetSet[type];
                _targetObjects[type] = map == null ? new List<ICSObject>() : map.Objects.ToList();
            }
        }

        /// <summary>Decides what happens to each imported object; the result is the context's MigrationData.</summary>
        public void Inititalize()
        {
            if (_context.MigrationData == null)
                _context.MigrationData = new MigrationData();
            var data = _context.MigrationData;
            data.Clear();
            _idMap.Clear();

            var created = new List<ICSObject>();
            var done = new HashSet<ICSObject>();
            foreach (var type in _context.CSObjectTypes.Select(x => x.GetObjectType()).Where(x => x != null).Distinct())
            {
                foreach (var source in _sourceObjects.Where(x => type.IsInstanceOfType(x) && done.Add(x)).ToList())
                {
                    if (source is Server)
                    {
                        var targetServer = GetTargets(type).FirstOrDefault(x => x.Id == _provider.TargetServerId);
                        if (targetServer != null)
                        {
                            _idMap[source.Id] = targetServer.Id;
                            data.Add(new MigrationObject(source, MigrationAction.Map, targetServer));
                        }
                        continue;
                    }

                    var existing = FindExisting(type, source);
                    if (existing != null)
                    {
                        _idMap[source.Id] = existing.Id;
                        data.Add(new MigrationObject(source, MigrationAction.Skip, existing));
                        continue;
                    }

                    var copy = (ICSObject)source.Clone();
                    copy.Id = _context.IdGenerator != null ? _context.IdGenerator.GetNextId() : -(created.Count + 1);
                    _idMap[source.Id] = copy.Id;
                    created.Add(copy);
                    data.Add(new MigrationObject(source, MigrationAction.Create, copy));
                }
            }

            foreach (var copy in created)
            {
                RemapReferences(copy);
                var resource = copy as IResource;
                if (resource != null)
                    _context.OnInitializingResource(resource);
            }
        }

        /// <summary>One line per kind: how many objects are created and how many are there already.</summary>
        public IEnumerable<string> GetMessages()
        {
            var data = _context.MigrationData;
            if (data == null)
                yield break;
            foreach (var group in data.GetMigrations().Where(x => x.IsVisible).GroupBy(x => x.ObjectType))
            {
                var create = group.Count(x => x.Action == MigrationAction.Create && x.IsSelected);
                var skip = group.Count(x => x.Action == MigrationAction.Skip);
                yield return string.Format("{0}: {1} new, {2} already present", group.Key, create, skip);
            }
        }

        /// <summary>Creates the selected objects on the server in one request. Returns whether the server took them.</summary>
        public bool Migrate2()
        {
            var data = _context.MigrationData;
            if (data == null)
                return false;
            var request = new UpdateRequest();
            foreach (var migration in data.GetMigrations().Where(x => x.Action == MigrationAction.Create && x.IsSelected))
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, migration.Target));
            if (request.UpdateRequestObjects.Count == 0)
                return true;
            if (_context.UpdateObjects == null)
                return false;
            var result = _context.UpdateObjects(request);
            return result != null && result.ErrorCode == 0;
        }

        private IEnumerable<ICSObject> GetTargets(Type type)
        {
            List<ICSObject> objects;
            return _targetObjects.TryGetValue(type, out objects) ? objects : Enumerable.Empty<ICSObject>();
        }

        /// <summary>A target object of the same kind and title (resources only).</summary>
        private ICSObject FindExisting(Type type, ICSObject source)
        {
            var resource = source as IResource;
            if (resource == null || string.IsNullOrEmpty(resource.Title))
                return null;
            return GetTargets(type).OfType<IResource>()
                .FirstOrDefault(x => x.GetType() == source.GetType() && string.Equals(x.Title, resource.Title, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>Ids of imported objects held by the copy (ParentId, ServerId...) are replaced by the ids they got.</summary>
        private void RemapReferences(ICSObject copy)
        {
            foreach (var property in copy.GetType().GetProperties())
            {
                if (property.PropertyType != typeof(int) || property.Name == "Id" || !property.Name.EndsWith("Id", StringComparison.Ordinal)
                    || !property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                    continue;
                var value = (int)property.GetValue(copy, null);
                int mapped;
                if (value != 0 && _idMap.TryGetValue(value, out mapped) && mapped != value)
                    property.SetValue(copy, mapped, null);
            }
        }
    }
}
