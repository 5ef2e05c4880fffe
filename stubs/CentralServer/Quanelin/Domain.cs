// Stand-in for the client library's Quanelin.Domain: a live-video connection to the server. It logs in
// to the in-process central server stand-in (same host rules and credentials as a console connection),
// then reports its resources; channels it opens deliver no video (the stand-in has no video engine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CentralServer;
using CentralServer.Hosting;

namespace Quanelin
{
    public class Domain : IDisposable
    {
        readonly List<IManagedDomainStatusHandler> _handlers = new List<IManagedDomainStatusHandler>();
        CentralServer.ServerConnection.Connection _connection;

        internal Domain(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }

        public bool IsConnected
        {
            get { return _connection != null && _connection.IsConnected && _connection.Result == 0; }
        }

        public void AddStatusHandler(IManagedDomainStatusHandler handler)
        {
            lock (_handlers)
                _handlers.Add(handler);
        }

        public void RemoveStatusHandler(IManagedDomainStatusHandler handler)
        {
            lock (_handlers)
                _handlers.Remove(handler);
        }

        /// <summary>Connects in the background; the handlers hear OnConnected and OnDomainResourcesChanged, or OnDisconnected with the error code.</summary>
        public void Connect(string host, string user, string password, bool autoReconnect)
        {
            Disconnect();
            var connection = new CentralServer.ServerConnection.Connection(host, user, password) { AutoReconnect = autoReconnect };
            _connection = connection;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                connection.ConnectSynchronously();
                if (connection.IsConnected && connection.Result == 0)
                {
                    Notify(x => x.OnConnected(new DomainStatusConnectingEventArgs { Host = host }));
                    var channels = connection.AdminSession.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.DeviceChannel } })
                        .GetCsObjects<DeviceChannel>().Select(x => x.Id).ToList();
                    Notify(x => x.OnDomainResourcesChanged(new DomainResourceUpdatingEventArgs { ResourceIds = channels }));
                }
                else
                {
                    var error = connection.Result;
                    connection.Disconnect();
                    Notify(x => x.OnDisconnected(new DomainStatusDisconnectingEventArgs { ErrorCode = error }));
                }
            });
        }

        /// <summary>Opens a channel of the domain; throws CSException when the channel does not exist.</summary>
        public Channel CreateChannel(int channelId)
        {
            var connection = _connection;
            if (connection == null || !IsConnected)
                throw new CSException(CSException.NotConnected);
            var found = connection.AdminSession.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.DeviceChannel } })
                .GetCsObjects<DeviceChannel>().FirstOrDefault(x => x.Id == channelId);
            if (found == null)
                throw new CSException(CSException.ObjectNotFound);
            return new Channel(channelId);
        }

        public void Disconnect()
        {
            var connection = _connection;
            _connection = null;
            if (connection != null)
            {
                var wasConnected = connection.IsConnected;
                connection.Dispose();
                if (wasConnected)
                    Notify(x => x.OnDisconnected(new DomainStatusDisconnectingEventArgs()));
            }
        }

        public void Dispose()
        {
            Disconnect();
            lock (_handlers)
                _handlers.Clear();
        }

        void Notify(Action<IManagedDomainStatusHandler> call)
        {
            List<IManagedDomainStatusHandler> handlers;
            lock (_handlers)
                handlers = _handlers.ToList();
            foreach (var handler in handlers)
                call(handler);
        }
    }
}
