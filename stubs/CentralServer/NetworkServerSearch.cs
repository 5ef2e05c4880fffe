// Stand-in for the central server client library's NetworkServerSearch: the server looks for the media
// servers on this machine that its configuration does not hold yet. A server on this machine is a data
// folder beside this server's own (for instance one the wizards program's server setup configured with
// another CENTRALSERVER_DATA), or this server itself when its configuration lacks it. Each one found is
// reported from a worker thread as the search goes through the folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer.Hosting;

namespace CentralServer
{
    public class NetworkServerSearch : IDisposable
    {
        readonly CentralServerHost _host;
        INetworkServerSearchHandler _handler;
        CancellationTokenSource _cancel;

        internal NetworkServerSearch(CentralServerHost host)
        {
            _host = host;
        }

        public void SetHandler(INetworkServerSearchHandler handler)
        {
            _handler = handler;
        }

        public void StartSearch()
        {
            StopSearch();
            var cancel = _cancel = new CancellationTokenSource();
            Task.Run(() => Search(cancel.Token));
        }

        public void StopSearch()
        {
            if (_cancel != null)
                _cancel.Cancel();
            _cancel = null;
        }

        public void Dispose()
        {
            StopSearch();
            _handler = null;
        }

        void Search(CancellationToken token)
        {
            // A server the console added from a search holds the found id as its Key.
            var known = new HashSet<Guid>(_host.Store.All<Server>().SelectMany(x => { Guid key; return Guid.TryParse(x.Key, out key) ? new[] { x.ServerGuid, key } : new[] { x.ServerGuid }; }));
            foreach (var folder in ServerFolders(_host.DataFolder))
            {
                if (token.IsCancellationRequested)
                    return;
                var config = ServerStore.ReadLocalConfig(folder);
                if (config == null || !config.IsConfigured || !known.Add(config.ServerGuid))
                    continue;
                var handler = _handler;
                if (handler != null && !token.IsCancellationRequested)
                    handler.OnServerSearchProgress(new FoundNetworkServer
                    {
                        Host = Environment.MachineName,
                        Port = config.Port,
                        ServerId = config.ServerGuid.ToString()
                    });
            }
        }

        /// <summary>This server's data folder and the folders beside it.</summary>
        static IEnumerable<string> ServerFolders(string dataFolder)
        {
            var full = Path.GetFullPath(dataFolder);
            var parent = Path.GetDirectoryName(full.TrimEnd(Path.DirectorySeparatorChar));
            var folders = new List<string> { full };
            try
            {
                if (parent != null)
                    folders.AddRange(Directory.GetDirectories(parent).OrderBy(x => x, StringComparer.Ordinal));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
            return folders;
        }
    }
}
