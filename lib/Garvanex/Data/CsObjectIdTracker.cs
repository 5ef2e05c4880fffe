/*
 * Listens to a DataManager's ObjectsUpdated event. For each successful request it records the
 * server ids of added objects and the ids of updated ones, and forgets ids that are removed. The
 * query methods read the sets under the same lock the handler takes.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Remembers which object ids this client created or updated on the server through its DataManager, so
    /// tables can mark them.
    /// </summary>
    public class CsObjectIdTracker
    {
        private readonly HashSet<int> _created = new HashSet<int>();
        private readonly HashSet<int> _updated = new HashSet<int>();
        private DataManager _dataManager;

        public DataManager DataManager
        {
            get { return _dataManager; }
            set
            {
                // Returning when the manager is unchanged keeps the handler from being subscribed
                // twice; otherwise the subscription moves from the old manager to the new one.
                if (_dataManager == value)
                    return;
                if (_dataManager != null)
                    _dataManager.ObjectsUpdated -= DataManager_ObjectsUpdated;
                _dataManager = value;
                if (_dataManager != null)
                    _dataManager.ObjectsUpdated += DataManager_ObjectsUpdated;
            }
        }

        public bool GetIsCreated(int id)
        {
            lock (_created) return _created.Contains(id);
        }

        public bool GetIsUpdated(int id)
        {
            // _created serves as the single lock for both sets.
            lock (_created) return _updated.Contains(id);
        }

        private void DataManager_ObjectsUpdated(object sender, ObjectsUpdatedEventArgs e)
        {
            if (e.Result == null || e.Result.ErrorCode != 0)
                return;
            lock (_created)
            {
                foreach (var item in e.Request.UpdateRequestObjects)
                {
                    int serverId;
                    // An added object carries a client-side id, and the result's Map gives its
                    // server id: client id 5 mapped to 57 marks 57 as created. An add with no
                    // entry in the map is not recorded.
                    if (item.OperationType == RequestOperationType.AddCSObject && e.Result.Map.TryGetValue(item.CSObject.Id, out serverId))
                        _created.Add(serverId);
                    else if (item.OperationType == RequestOperationType.UpdateCSObject)
                        _updated.Add(item.CSObject.Id);
                    else if (item.OperationType == RequestOperationType.RemoveCSObject)
                    {
                        // A removed id leaves both sets.
                        _created.Remove(item.CSObject.Id);
                        _updated.Remove(item.CSObject.Id);
                    }
                }
            }
        }
    }
}
