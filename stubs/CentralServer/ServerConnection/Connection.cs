// Stand-in for the central server client library's ServerConnection.Connection: one client connection
// (host[:port], user, password) to the central server. Connect runs asynchronously and raises
// StateChanged once per Connect/Abort/Disconnect; a dropped connection reconnects when AutoReconnect is
// set. The server is in-process: a host that does not resolve to this machine fails with HostNotFound.
using System;
using System.Linq;
using System.Threading;
using CentralServer.Hosting;

namespace CentralServer.ServerConnection
{
    public class Connection : IDisposable
    {
        readonly object _sync = new object();
        int _attempt;
        volatile bool _isConnected;
        volatile bool _isConnecting;
        volatile bool _disposed;
        Timer _reconnectTimer;
        CentralServerHost _server;

        public Connection()
        {
            Modules = new ConnectionModules();
        }

        public Connection(string host, string user, string password)
            : this()
        {
            Host = host;
            User = user;
            Password = password;
        }

        public string Host { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool AutoReconnect { get; set; }

        /// <summary>How often a dropped connection tries again while AutoReconnect is set.</summary>
        public TimeSpan ReconnectInterval { get; set; } = TimeSpan.FromSeconds(1);

        public bool IsConnected
        {
            get { return _isConnected; }
        }

        public bool IsConnecting
        {
            get { return _isConnecting; }
        }

        /// <summary>0 when logged in, else the server's error code of the last attempt.</summary>
        public int Result { get; private set; }

        /// <summary>Id of the logged-in user (0 when not logged in).</summary>
        public int UserId { get; private set; }

        /// <summary>Id of the server this connection is logged in to.</summary>
        public int ServerId { get; private set; }

        public ConnectionModules Modules { get; private set; }

        /// <summary>When the current login was made.</summary>
        public DateTime StartTime { get; private set; }

        /// <summary>What kind of client this connection is (sessions list).</summary>
        public UserConnectionTypes ConnectionType { get; set; } = UserConnectionTypes.Console;

        public AdminSession AdminSession
        {
            get { return Modules.Admin; }
        }

        public event EventHandler StateChanged;

        /// <summary>Starts connecting; StateChanged is raised (on a pool thread) when the attempt ends.</summary>
        public void Connect()
        {
            int attempt;
            lock (_sync)
            {
                attempt = ++_attempt;
                _isConnecting = true;
            }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                var changed = ConnectCore(attempt);
                if (changed)
                    OnStateChanged();
            });
        }

        /// <summary>Connects on the calling thread; true when logged in.</summary>
        public bool ConnectSynchronously()
        {
            int attempt;
            lock (_sync)
            {
                attempt = ++_attempt;
                _isConnecting = true;
            }
            if (ConnectCore(attempt))
                OnStateChanged();
            return IsConnected && Result == 0;
        }

        /// <summary>Cancels a connect in progress (or closes the connection); StateChanged follows.</summary>
        public void Abort()
        {
            lock (_sync)
            {
                _attempt++;
                StopReconnect();
                if (_isConnecting)
                    Result = ServerErrors.ConnectionAborted;
                _isConnecting = false;
                SetDisconnected();
            }
            ThreadPool.QueueUserWorkItem(_ => OnStateChanged());
        }

        public void Disconnect()
        {
            bool wasOpen;
            lock (_sync)
            {
                _attempt++;
                StopReconnect();
                wasOpen = _isConnected || _isConnecting;
                _isConnecting = false;
                SetDisconnected();
            }
            if (wasOpen)
                OnStateChanged();
        }

        /// <summary>The server this connection is logged in to (throws CSException when not logged in).</summary>
        internal CentralServerHost ServerHost
        {
            get
            {
                var server = _server;
                if (server == null || !_isConnected)
                    throw new CSException(ServerErrors.NotConnected);
                return server;
            }
        }

        public ServerVersionInfo GetServerVersionInfo()
        {
            EnsureSession(false);
            var config = ServerHost.Store.LocalConfig;
            return new ServerVersionInfo
            {
                ProductVersion = config.ProductVersion,
                DatabaseVersion = config.DatabaseVersion,
                ServerName = config.Name
            };
        }

        /// <summary>The newer client package the server offers, or null when the server has none newer than this client.</summary>
        public ClientUpgradeData GetClientUpgradeData()
        {
            EnsureSession(true);
            var version = ServerHost.Store.GetSetting("ClientPackageVersion");
            var url = ServerHost.Store.GetSetting("ClientPackageUrl");
            Version offered;
            if (version == null || url == null || !Version.TryParse(version, out offered))
                return null;
            var own = typeof(Connection).Assembly.GetName().Version;
            if (offered <= own)
                return null;
            return new ClientUpgradeData { Host = Host, PackageUrl = url, PackageVersion = version };
        }

        public void GetConnectionInfo(out string host, out string user, out string password)
        {
            host = Host;
            user = User;
            password = Password;
        }

        public void SetConnectionInfo(string host, string user, string password)
        {
            Host = host;
            User = user;
            Password = password;
        }

        public void Dispose()
        {
            _disposed = true;
            Disconnect();
        }

        /// <summary>Throws CSException unless logged in (or, with allowPasswordChange, waiting for a password change).</summary>
        internal void EnsureSession(bool allowPasswordChange)
        {
            if (!_isConnected)
                throw new CSException(ServerErrors.NotConnected);
            if (Result != 0 && !(allowPasswordChange && Result == ServerErrors.PasswordChangeRequired))
                throw new CSException(Result);
        }

        protected virtual void OnStateChanged()
        {
            var handler = StateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        bool ConnectCore(int attempt)
        {
            int userId = 0;
            int result = ServerErrors.Success;
            var server = CentralServerHost.Default;
            try
            {
                result = CheckHost(server, Host);
                if (result == 0 && !server.IsRunning)
                    result = ServerErrors.ConnectionRefused;
                if (result == 0)
                    result = server.Store.Authenticate(User, Password, out userId, Host);
                if (result == 0 || result == ServerErrors.PasswordChangeRequired)
                {
                    // A user's own limit of simultaneous logins (-1: none) comes first, then the server-wide one.
                    var user = server.Store.GetUser(userId);
                    var limit = user != null && user.Policies != null && user.Policies.NumberOfMultipleLogins > 0
                        ? user.Policies.NumberOfMultipleLogins
                        : server.Store.GetPolicies().NumberOfMultipleLogins;
                    if (limit > 0 && server.Sessions.Count(x => x != this && x.UserId == userId) >= limit)
                        result = ServerErrors.TooManySessions;
                }
            }
            catch (CSException ex)
            {
                result = ex.ErrorCode;
            }
            catch (Exception)
            {
                result = ServerErrors.ConnectionRefused;
            }

            lock (_sync)
            {
                if (attempt != _attempt || _disposed)
                    return false;
                _isConnecting = false;
                Result = result;
                if (result == 0 || result == ServerErrors.PasswordChangeRequired)
                {
                    UserId = userId;
                    _server = server;
                    ServerId = server.Store.LocalConfig.ServerId;
                    Modules.Client = new CentralServerClient(this);
                    if (result == 0)
                    {
                        Modules.Admin = new AdminSession(this);
                        Modules.Configuration = new ConfigurationClient(this);
                    }
                    _isConnected = true;
                    server.ConnectionsDropped -= OnConnectionsDropped;
                    server.ConnectionsDropped += OnConnectionsDropped;
                    StartTime = DateTime.Now;
                    server.AddSession(this);
                }
                else
                {
                    SetDisconnected();
                }
                return true;
            }
        }

        void SetDisconnected()
        {
            if (_server != null)
            {
                _server.ConnectionsDropped -= OnConnectionsDropped;
                _server.RemoveSession(this);
            }
            _server = null;
            _isConnected = false;
            UserId = 0;
            Modules.Client = null;
            Modules.Admin = null;
            Modules.Configuration = null;
        }

        void OnConnectionsDropped(object sender, EventArgs e)
        {
            lock (_sync)
            {
                if (!_isConnected)
                    return;
                _attempt++;
                SetDisconnected();
                Result = ServerErrors.NotConnected;
                if (AutoReconnect && !_disposed)
                    _reconnectTimer = new Timer(OnReconnectTimer, null, ReconnectInterval, ReconnectInterval);
            }
            OnStateChanged();
        }

        void OnReconnectTimer(object state)
        {
            int attempt;
            lock (_sync)
            {
                if (_reconnectTimer == null || _isConnected || _isConnecting || _disposed)
                    return;
                attempt = ++_attempt;
                _isConnecting = true;
            }
            ConnectCore(attempt);
            lock (_sync)
            {
                if (!_isConnected)
                    return;
                StopReconnect();
            }
            OnStateChanged();
        }

        void StopReconnect()
        {
            if (_reconnectTimer != null)
            {
                _reconnectTimer.Dispose();
                _reconnectTimer = null;
            }
        }

        /// <summary>0 when host[:port] names this machine and the server's port, else the server's error code.</summary>
        static int CheckHost(CentralServerHost server, string hostAndPort)
        {
            string host;
            int port;
            if (!CentralServerHost.SplitHost(hostAndPort, out host, out port) || !CentralServerHost.IsThisMachine(host))
                return ServerErrors.HostNotFound;
            if (port != 0 && port != server.Store.LocalConfig.Port)
                return ServerErrors.ConnectionRefused;
            return ServerErrors.Success;
        }
    }
}
