// Stand-in for the central server process on this machine: the in-process server the client API talks
// to. Public controls for tests and tools: where its data folder is, stopping/starting it (drops every
// connection), and setting another licence (only a test's own call does that).
using System;
using System.IO;

namespace CentralServer.Hosting
{
    public static class LocalServer
    {
        static readonly object Sync = new object();
        static ServerStore _store;
        static string _dataFolder;
        static volatile bool _isRunning = true;

        /// <summary>Raised (on a pool thread) after any committed change, from any connection.</summary>
        public static event EventHandler DataChanged;

        /// <summary>Raised when the server stops or drops its connections.</summary>
        internal static event EventHandler ConnectionsDropped;

        /// <summary>
        /// The folder the server keeps its state in. Default: the CENTRALSERVER_DATA environment
        /// variable, else "CentralServer" under the user's local application data folder.
        /// Setting it reloads the server from that folder (seeded on first use).
        /// </summary>
        public static string DataFolder
        {
            get
            {
                lock (Sync)
                {
                    if (_dataFolder == null)
                    {
                        var fromEnvironment = Environment.GetEnvironmentVariable("CENTRALSERVER_DATA");
                        _dataFolder = !string.IsNullOrEmpty(fromEnvironment)
                            ? fromEnvironment
                            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CentralServer");
                    }
                    return _dataFolder;
                }
            }
            set
            {
                lock (Sync)
                {
                    _dataFolder = value;
                    _store = null;
                }
            }
        }

        internal static ServerStore Store
        {
            get
            {
                lock (Sync)
                {
                    if (_store == null)
                        _store = ServerStore.Open(DataFolder);
                    return _store;
                }
            }
        }

        public static bool IsRunning
        {
            get { return _isRunning; }
        }

        /// <summary>Stops the server: every connection is dropped and new connections are refused.</summary>
        public static void Stop()
        {
            _isRunning = false;
            DropConnections();
        }

        public static void Start()
        {
            _isRunning = true;
        }

        /// <summary>Drops every open connection (as a network failure would); the server keeps running.</summary>
        public static void DropConnections()
        {
            var handler = ConnectionsDropped;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }

        /// <summary>Replaces the licence the server answers with. Only tests call this.</summary>
        public static void SetLicense(License license)
        {
            Store.SetLicense(license);
        }

        /// <summary>Forgets the stored state: the next use seeds the data folder again.</summary>
        public static void Reset()
        {
            lock (Sync)
            {
                var folder = DataFolder;
                _store = null;
                ServerStore.Delete(folder);
            }
        }

        internal static void OnDataChanged()
        {
            var handler = DataChanged;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }
    }
}
