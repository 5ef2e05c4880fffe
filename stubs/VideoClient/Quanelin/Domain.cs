// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a video domain. There is no video server to reach, so Connect reports, on a worker thread, that the
// connection was refused (VideoEngineNotAvailable), and no channel can be created. A connect without a host
// name throws ArgumentException.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quanelin
{
    public class Domain : IDisposable
    {
        /// <summary>The refusal every connection gets: no video engine is installed on this machine.</summary>
        public const int VideoEngineNotAvailable = unchecked((int)0x80F20001);

        private readonly List<IManagedDomainStatusHandler> _handlers = new List<IManagedDomainStatusHandler>();

        internal Domain(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }

        public void AddStatusHandler(IManagedDomainStatusHandler handler)
        {
            lock (_handlers) _handlers.Add(handler);
        }

        public void Connect(string host, string user, string password, bool autoReconnect)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("No host name given.", "host");
            Task.Run(() =>
            {
                IManagedDomainStatusHandler[] handlers;
                lock (_handlers) handlers = _handlers.ToArray();
                foreach (var handler in handlers)
                    handler.OnDisconnected(new DomainStatusDisconnectingEventArgs(VideoEngineNotAvailable));
            });
        }

        public Channel CreateChannel(int id)
        {
            throw new InvalidOperationException("The video engine is not available: no channel can be opened.");
        }

        /// <summary>Never connected: there is nothing to close.</summary>
        public void Disconnect()
        {
        }

        public void Dispose()
        {
            Disconnect();
            lock (_handlers) _handlers.Clear();
        }
    }
}
