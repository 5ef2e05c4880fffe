// Stand-in for the central server process on this machine: the in-process server the client API talks
// to, with its data folder (seeded from CentralServerSeed.json beside this assembly on first use).
// Public controls for tests and tools: stopping it (IsRunning), dropping every connection, and setting
// another licence (only a test's own call does that; the seeded licence grants no paid feature).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace CentralServer.Hosting
{
    public class CentralServerHost
    {
        static readonly object DefaultLock = new object();
        static CentralServerHost _default;

        readonly ServerStore _store;
        volatile bool _isRunning = true;

        public CentralServerHost(string dataFolder, string seedFile)
        {
            DataFolder = dataFolder;
            _store = ServerStore.Open(dataFolder, seedFile);
            _controlTimer = new System.Threading.Timer(_ => CheckControlFiles(), null, 1000, 1000);
        }

        /// <summary>Creating this file in the data folder drops every connection once (the file is then removed).</summary>
        public const string DropFileName = "drop";

        /// <summary>While this file is in the data folder the server is stopped (connections dropped and refused).</summary>
        public const string StopFileName = "stopped";

        readonly System.Threading.Timer _controlTimer;
        bool _stoppedByFile;

        /// <summary>Control files let a person outside the program drop or stop the server (to try reconnecting).</summary>
        void CheckControlFiles()
        {
            try
            {
                var drop = Path.Combine(DataFolder, DropFileName);
                if (File.Exists(drop))
                {
                    File.Delete(drop);
                    DropConnections();
                }
                var stopped = File.Exists(Path.Combine(DataFolder, StopFileName));
                if (stopped && !_stoppedByFile)
                {
                    _stoppedByFile = true;
                    Stop();
                }
                else if (!stopped && _stoppedByFile)
                {
                    _stoppedByFile = false;
                    Start();
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The server connections reach. Unless set, it keeps its state in the folder named by the
        /// CENTRALSERVER_DATA environment variable, else in "CentralServer" under the user's local
        /// application data folder.
        /// </summary>
        public static CentralServerHost Default
        {
            get
            {
                lock (DefaultLock)
                {
                    if (_default == null)
                        _default = new CentralServerHost(DefaultDataFolder, DefaultSeedFile);
                    return _default;
                }
            }
            set
            {
                lock (DefaultLock)
                    _default = value;
            }
        }

        public static string DefaultDataFolder
        {
            get
            {
                var fromEnvironment = Environment.GetEnvironmentVariable("CENTRALSERVER_DATA");
                return !string.IsNullOrEmpty(fromEnvironment)
                    ? fromEnvironment
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CentralServer");
            }
        }

        /// <summary>The seed data file shipped beside this assembly.</summary>
        public static string DefaultSeedFile
        {
            get
            {
                var folder = Path.GetDirectoryName(new Uri(typeof(CentralServerHost).Assembly.CodeBase).LocalPath);
                return Path.Combine(folder ?? ".", ServerStore.SeedFileName);
            }
        }

        public string DataFolder { get; private set; }

        internal ServerStore Store
        {
            get { return _store; }
        }

        /// <summary>False while the server is stopped: connections are refused.</summary>
        public bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        /// <summary>Raised when the server drops its connections.</summary>
        public event EventHandler ConnectionsDropped;

        /// <summary>Stops the server: every connection is dropped and new ones are refused until Start.</summary>
        void Stop()
        {
            IsRunning = false;
            DropConnections();
        }

        void Start()
        {
            IsRunning = true;
        }

        /// <summary>Drops every open connection, as a network failure would; the server keeps running.</summary>
        public void DropConnections()
        {
            var handler = ConnectionsDropped;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>This process's connections logged in to the server, each with its file in the data folder.</summary>
        readonly Dictionary<ServerConnection.Connection, string> _sessions = new Dictionary<ServerConnection.Connection, string>();

        /// <summary>
        /// The folder in the data folder that holds one file per session of every client of this server (other
        /// processes on the folder too), named after the client's process id.
        /// </summary>
        const string SessionsFolderName = "sessions";

        internal void AddSession(ServerConnection.Connection connection)
        {
            lock (_sessions)
                if (!_sessions.ContainsKey(connection))
                    _sessions.Add(connection, WriteSession(connection));
        }

        /// <summary>Ends a connection's session; the log-off is recorded in the audit journal.</summary>
        internal void RemoveSession(ServerConnection.Connection connection)
        {
            string file;
            lock (_sessions)
                if (_sessions.TryGetValue(connection, out file))
                    _sessions.Remove(connection);
            if (file != null)
            {
                DeleteSession(file);
                _store.AddAudit(connection.UserId, connection.Host, "AccessControl", "UserLoggedOut", "Logout " + connection.User);
            }
        }

        /// <summary>The connections logged in to this server now.</summary>
        internal List<ServerConnection.Connection> Sessions
        {
            get
            {
                lock (_sessions)
                    return new List<ServerConnection.Connection>(_sessions.Keys);
            }
        }

        /// <summary>The sessions of every client of this server's data folder; those of ended processes are dropped.</summary>
        internal List<UserSessionStatus> StoredSessions
        {
            get
            {
                var sessions = new List<UserSessionStatus>();
                var folder = Path.Combine(DataFolder, SessionsFolderName);
                foreach (var file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json") : new string[0])
                {
                    int processId;
                    if (!int.TryParse(Path.GetFileName(file).Split('-')[0], out processId) || !IsProcessRunning(processId))
                    {
                        DeleteSession(file);
                        continue;
                    }
                    try
                    {
                        var session = JsonConvert.DeserializeObject<UserSessionStatus>(File.ReadAllText(file));
                        if (session != null)
                            sessions.Add(session);
                    }
                    catch (Exception ex) when (ex is IOException || ex is JsonException)
                    {
                        // Being written or already removed by its process.
                    }
                }
                return sessions;
            }
        }

        string WriteSession(ServerConnection.Connection connection)
        {
            var file = Path.Combine(DataFolder, SessionsFolderName, Process.GetCurrentProcess().Id + "-" + Guid.NewGuid().ToString("N") + ".json");
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonConvert.SerializeObject(new UserSessionStatus
                {
                    UserId = connection.UserId,
                    ConnectionType = connection.ConnectionType,
                    StartTime = connection.StartTime
                }));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
            return file;
        }

        static void DeleteSession(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
        }

        static bool IsProcessRunning(int processId)
        {
            try
            {
                using (Process.GetProcessById(processId))
                    return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>Replaces the licence the server answers with. Only tests call this.</summary>
        public void SetLicense(License license)
        {
            _store.SetLicense(license);
        }

        /// <summary>Whether host (with an optional ":port") names this machine. No lookup is made for names under .invalid.</summary>
        internal static bool IsThisMachine(string host)
        {
            int port;
            string name;
            return SplitHost(host, out name, out port) && IsLocalName(name);
        }

        internal static bool SplitHost(string hostAndPort, out string host, out int port)
        {
            host = null;
            port = 0;
            if (string.IsNullOrWhiteSpace(hostAndPort))
                return false;
            host = hostAndPort.Trim();
            if (host.StartsWith("[", StringComparison.Ordinal))
            {
                var end = host.IndexOf(']');
                if (end < 0)
                    return false;
                var rest = host.Substring(end + 1);
                host = host.Substring(1, end - 1);
                if (rest.StartsWith(":", StringComparison.Ordinal) && !int.TryParse(rest.Substring(1), out port))
                    return false;
            }
            else if (host.Count(c => c == ':') == 1)
            {
                var colon = host.IndexOf(':');
                if (!int.TryParse(host.Substring(colon + 1), out port))
                    return false;
                host = host.Substring(0, colon);
            }
            return host.Length > 0;
        }

        static bool IsLocalName(string host)
        {
            if (string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
                return true;
            // Names under .invalid never resolve (RFC 6761).
            if (host.EndsWith(".invalid", StringComparison.OrdinalIgnoreCase))
                return false;
            IPAddress[] addresses;
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
                addresses = new[] { address };
            else
            {
                try
                {
                    addresses = Dns.GetHostAddresses(host);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            IPAddress[] local;
            try
            {
                local = NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                    .Select(x => x.Address)
                    .ToArray();
            }
            catch (Exception)
            {
                local = new IPAddress[0];
            }
            return addresses.Any(x => IPAddress.IsLoopback(x) || local.Any(l => l.Equals(x)));
        }
    }
}
