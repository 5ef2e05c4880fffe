// Stand-in for the central server client library's AdminSession: the administration calls of one
// logged-in connection (object reads and updates, relation types, verbs, device models, monitoring,
// local-server questions), answered by the in-process server.
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer.Hosting;

namespace CentralServer
{
    public partial class AdminSession
    {
        readonly ServerConnection.Connection _connection;

        internal AdminSession(ServerConnection.Connection connection)
        {
            _connection = connection;
        }

        ServerStore Store
        {
            get
            {
                _connection.EnsureSession(false);
                return _connection.ServerHost.Store;
            }
        }

        /// <summary>The logged-in user (IsAdministrator set from the built-in Administrators group).</summary>
        public User User
        {
            get { return Store.GetUser(_connection.UserId); }
        }

        /// <summary>The server with the given id, its Host taken from its connection object.</summary>
        public Server GetServerWithConnection(int serverId)
        {
            var server = Store.Find<Server>(serverId);
            if (server == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            var connection = Store.All<Connection>().FirstOrDefault(x => x.ResourceId == serverId);
            server.Host = connection != null ? connection.Address : null;
            return server;
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return new ObjectResult(Store.GetObjects(request));
        }

        public ObjectResult GetObjects(ObjectRequest request)
        {
            return new ObjectResult(Store.GetObjects(request.Select(x => x.CSObjectType)));
        }

        public ObjectResult GetObjects(IEnumerable<CSObjectTypes> types)
        {
            return new ObjectResult(Store.GetObjects(types));
        }

        public UpdateResult UpdateObjects(UpdateRequest request)
        {
            return Store.Update(request, _connection.UserId);
        }

        public IList<RelationType> GetRelationTypes(ResourceType parent, ResourceType child)
        {
            var store = Store;
            return RelationTypes.Table
                .Where(x => Matches(parent, x.Parent) && Matches(child, x.Child))
                .Select(x => new RelationType(x.Parent, x.Child))
                .ToList();
        }

        static bool Matches(ResourceType wanted, ResourceType actual)
        {
            return wanted == ResourceType.All || wanted == ResourceType.Any || wanted == actual;
        }

        public IList<DeviceModel> GetDeviceModels()
        {
            return Store.DeviceModels;
        }

        /// <summary>Enabled channels on all servers (what the licence's channel count limits).</summary>
        public int GetActiveChannelCount()
        {
            return Store.All<DeviceChannel>().Count(x => x.Enabled);
        }

        public bool IsConnectedToLocalServer()
        {
            return _connection.IsConnected && _connection.ServerId == Store.LocalConfig.ServerId;
        }

        public static string GetServerServiceName()
        {
            return "CentralServer";
        }

        public static string GetWatchdogServiceName()
        {
            return "CentralServerWatchdog";
        }
    }
}
