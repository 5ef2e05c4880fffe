using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CentralServer;
using Garvanex.Data;
using Garvanex.Migration.Properties;

namespace Garvanex.Migration
{
    /// <summary>
    /// Moves objects from a source configuration to the session's server: Fill takes the source, FillServerData
    /// reads what the server has, Inititalize decides per object (create, already there, skip), Migrate2 creates
    /// the selected objects in one update, with new ids and their parents pointed at the new objects (devices
    /// of the source server go to the target server).
    /// </summary>
    public class MigrationManager
    {
        private readonly MigrationContext _context;
        private EntitySet _source;
        private int _targetServerId;

        public MigrationManager(MigrationContext context)
        {
            _context = context;
        }

        public void Fill(IConfigurationDataProvider provider)
        {
            Fill(provider.EntitySet, provider.TargetServerId);
        }

        public void Fill(EntitySet source, int targetServerId)
        {
            _source = source;
            _targetServerId = targetServerId;
        }

        /// <summary>Reads the target server's objects of the migrated kinds afresh.</summary>
        public void FillServerData()
        {
            _context.TargetData = _context.Session.DataReader.GetData(_context.CSObjectTypes);
        }

        public void Inititalize()
        {
            var data = _context.MigrationData;
            data.Clear();
            foreach (var kind in _context.CSObjectTypes)
            {
                var type = kind.GetObjectType();
                var sourceMap = type != null ? _source[type] : null;
                if (sourceMap == null)
                    continue;
                var targetMap = _context.TargetData[type];
                var targetTitles = new HashSet<string>(
                    (targetMap != null ? targetMap.Objects : Enumerable.Empty<ICSObject>()).OfType<IResource>().Select(x => x.Title ?? string.Empty),
                    StringComparer.CurrentCultureIgnoreCase);
                foreach (var value in sourceMap.Objects.OrderBy(x => x.Id))
                {
                    var resource = value as IResource;
                    if (resource != null && resource.IsSystemObject)
                        data.Add(new MigrationItem(value, MigrationAction.Skip) { IsVisible = false });
                    else if (resource != null && targetTitles.Contains(resource.Title ?? string.Empty))
                        data.Add(new MigrationItem(value, MigrationAction.Exists));
                    else
                        data.Add(new MigrationItem(value, MigrationAction.Create));
                }
            }
        }

        /// <summary>What the migration will do, one line per kind of object.</summary>
        public IEnumerable<string> GetMessages()
        {
            return _context.MigrationData.GetMigrations()
                .Where(x => x.IsSelected && x.Action == MigrationAction.Create)
                .GroupBy(x => x.ObjectType)
                .Select(x => string.Format(Resources.MigrationManager_Message_Format, new CsObjectInfo(x.Key).Name, x.Count()))
                .ToList();
        }

        /// <summary>Creates the selected objects; false when nothing was selected or the server refused the update.</summary>
        public bool Migrate2()
        {
            var items = _context.MigrationData.GetMigrations()
                .Where(x => x.IsSelected && x.Action == MigrationAction.Create)
                .ToList();
            if (items.Count == 0)
                return false;
            var sourceServers = new HashSet<int>(_source[typeof(Server)] != null ? _source[typeof(Server)].Objects.Select(x => x.Id) : Enumerable.Empty<int>());
            var newIds = new Dictionary<int, int>();
            foreach (var item in items)
                newIds[item.Source.Id] = _context.IdGenerator.GetNextId();
            var request = new UpdateRequest();
            foreach (var item in items)
            {
                var value = (ICSObject)item.Source.Clone();
                value.Id = newIds[item.Source.Id];
                Remap(value, "ParentId", newIds, sourceServers);
                Remap(value, "ServerId", newIds, sourceServers);
                var resource = value as IResource;
                if (resource != null)
                    _context.OnInitializingResource(resource);
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.AddCSObject, value));
            }
            var result = _context.UpdateObjects(request);
            if (result == null || result.ErrorCode != 0)
                return false;
            _context.Session.DataReader.Refresh(_context.CSObjectTypes);
            return true;
        }

        /// <summary>Points a reference at the new object made from its source, or at the target server for the source server.</summary>
        private void Remap(ICSObject value, string propertyName, IDictionary<int, int> newIds, ICollection<int> sourceServers)
        {
            var property = value.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.PropertyType != typeof(int) || !property.CanWrite)
                return;
            var id = (int)property.GetValue(value, null);
            int newId;
            if (newIds.TryGetValue(id, out newId))
                property.SetValue(value, newId, null);
            else if (sourceServers.Contains(id) || (propertyName == "ServerId" && id != 0))
                property.SetValue(value, _targetServerId, null);
            else if (id != 0 && !ExistsOnTarget(id))
                property.SetValue(value, 0, null);
        }

        private bool ExistsOnTarget(int id)
        {
            return _context.TargetData.Types.Any(t => _context.TargetData[t].Objects.Any(x => x.Id == id));
        }
    }
}
