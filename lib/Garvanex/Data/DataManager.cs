using System;
using System.Threading.Tasks;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The calls of one logged-in connection: reads and writes of configuration objects, and any other
    /// AdminSession call through Do.
    /// </summary>
    public class DataManager
    {
        private readonly GarvanexConnection _connection;
        private readonly AdminSession _adminSession;

        public DataManager(GarvanexConnection connection)
        {
            _connection = connection;
            _adminSession = connection.AdminSession;
            ConfigurationManager = _adminSession != null ? new ConfigurationManager(_adminSession, _connection.Modules.Configuration) : null;
        }

        public ConfigurationManager ConfigurationManager { get; private set; }

        /// <summary>The central-server client; null on a server that is not a central server.</summary>
        public global::CentralServer.CentralServerClient CentralServerClient
        {
            get { return _connection.Modules.Client; }
        }

        public AdminSession AdminSession
        {
            get { return _adminSession; }
        }

        /// <summary>Raised after every UpdateObjects, whatever its result.</summary>
        public event EventHandler<ObjectsUpdatedEventArgs> ObjectsUpdated;

        public T Do<T>(Func<AdminSession, T> func)
        {
            return func(GetSession());
        }

        public void Do(Action<AdminSession> action)
        {
            action(GetSession());
        }

        public Task<T> DoAsync<T>(Func<AdminSession, T> func)
        {
            var session = GetSession();
            return Task.Run(() => func(session));
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return GetSession().GetObjects(request);
        }

        public Task<ObjectResult> GetObjectsAsync(ObjectRequestEx request)
        {
            var session = GetSession();
            return Task.Run(() => session.GetObjects(request));
        }

        /// <summary>
        /// The object as the server has it now (null when the server no longer has it); csObject may be its
        /// resource-table row, so the kind asked for is T's.
        /// </summary>
        public T LoadObject<T>(ICSObject csObject) where T : ICSObject
        {
            var request = new ObjectRequestEx();
            var kind = CsObjectInfo.GetObjectType(typeof(T));
            request.ObjectTypes.Add(kind != CSObjectTypes.Undefined ? kind : csObject.ObjectType);
            foreach (var value in GetObjects(request).GetCsObjects<T>())
                if (value.Id == csObject.Id)
                    return value;
            return default(T);
        }

        /// <summary>The audit records the filter selects; limitExceeded tells that the server cut the list at the filter's limit.</summary>
        public System.Collections.Generic.List<CentralServer.Audit.AuditRecord> GetAuditRecords(CentralServer.Audit.AuditJournalFilter filter, out bool limitExceeded)
        {
            return GetSession().GetAuditRecords(filter, out limitExceeded);
        }

        public UpdateResult UpdateObjects(UpdateRequest request)
        {
            var result = GetSession().UpdateObjects(request);
            var handler = ObjectsUpdated;
            if (handler != null)
                handler(this, new ObjectsUpdatedEventArgs(request, result));
            return result;
        }

        private AdminSession GetSession()
        {
            if (_adminSession == null || !_connection.IsConnected)
                throw new CSException(CSException.NotConnected);
            return _adminSession;
        }
    }
}
