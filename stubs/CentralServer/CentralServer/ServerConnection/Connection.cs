// Stands in for the central server client library's connection (CentralServer.ServerConnection.Connection): it
// reaches the in-process server when the host names this machine, logs in, and reports each change of state.
using System;
using System.Threading;
using System.Threading.Tasks;
using CentralServer.Hosting;

namespace CentralServer.ServerConnection
{
    public class Connection : IDisposable
    {
        private readonly object _sync = new object();
        private CancellationTokenSource _connecting;
        private CentralServerHost _server;
        private Timer _reconnectTimer;

        public Connection(string host, string user, string password)
        {
            Host = host;
            User = user;
            Password = password;
            Modules = new ConnectionModules();
        }

        public string Host { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>When set, a dropped connection is tried again every ReconnectInterval.</summary>
        public bool AutoReconnect { get; set; }

        public TimeSpan ReconnectInterval { get; set; } = TimeSpan.FromSeconds(2);

        public bool IsConnected { get; private set; }

        public bool IsConnecting { get; private set; }

        /// <summary>0 after a successful log-in, else the server's error code of the last attempt.</summary>
        public int Result { get; private set; }

        public ConnectionModules Modules { get; private set; }

        public AdminSession AdminSession { get; private set; }

        /// <summary>Raised once per Connect, Abort, Disconnect and dropped or restored connection, after the call returns.</summary>
        public event EventHandler StateChanged;

        /// <summary>Starts logging in on a worker thread; StateChanged tells when it has finished.</summary>
        public void Connect()
        {
            CancellationTokenSource cts;
            lock (_sync)
            {
                if (IsConnecting || IsConnected)
                    return;
                IsConnecting = true;
                cts = _connecting = new CancellationTokenSource();
            }
            Task.Run(() =>
            {
                Thread.Sleep(50);
                var result = cts.IsCancellationRequested ? CSException.Aborted : Login();
                FinishConnect(cts, result);
            });
        }

        public void ConnectSynchronously()
        {
            CancellationTokenSource cts;
            lock (_sync)
            {
                if (IsConnecting || IsConnected)
                    return;
                IsConnecting = true;
                cts = _connecting = new CancellationTokenSource();
            }
            FinishConnect(cts, Login());
            if (Result != 0)
                throw new CSException(Result);
        }

        public void Abort()
        {
            lock (_sync)
            {
                if (_connecting != null)
                    _connecting.Cancel();
            }
        }

        public void Disconnect()
        {
            bool changed;
            lock (_sync)
            {
                StopReconnect();
                if (_connecting != null)
                    _connecting.Cancel();
                changed = IsConnected || IsConnecting;
                _connecting = null;
                IsConnecting = false;
                Drop();
            }
            if (changed)
                OnStateChanged();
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

        public ClientUpgradeData GetClientUpgradeData()
        {
            // The stand-in server offers no newer client.
            return null;
        }

        public ServerVersionInfo GetServerVersionInfo()
        {
            EnsureConnected();
            return new ServerVersionInfo { ProductVersion = typeof(Connection).Assembly.GetName().Version };
        }

        public void Dispose()
        {
            Disconnect();
        }

        protected void EnsureConnected()
        {
            if (!IsConnected)
                throw new CSException(CSException.NotConnected);
        }

        protected virtual void OnStateChanged()
        {
            var handler = StateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private int Login()
        {
            if (!CentralServerHost.IsThisMachine(Host))
                return CSException.HostNotFound;
            var server = CentralServerHost.Default;
            if (!server.IsRunning)
                return CSException.NotConnected;
            User user;
            var result = server.Authenticate(User, Password, out user);
            if (result != 0)
                return result;
            lock (_sync)
            {
                _server = server;
                _server.ConnectionsDropped += Server_ConnectionsDropped;
                AdminSession = new AdminSession(server, user);
                Modules.Client = new CentralServerClient(server, this);
            }
            return 0;
        }

        private void FinishConnect(CancellationTokenSource cts, int result)
        {
            lock (_sync)
            {
                if (cts.IsCancellationRequested)
                {
                    result = CSException.Aborted;
                    Drop();
                }
                if (_connecting == cts)
                    _connecting = null;
                IsConnecting = false;
                Result = result;
                IsConnected = result == 0;
            }
            OnStateChanged();
        }

        private void Drop()
        {
            if (_server != null)
                _server.ConnectionsDropped -= Server_ConnectionsDropped;
            _server = null;
            AdminSession = null;
            Modules.Client = null;
            IsConnected = false;
        }

        private void Server_ConnectionsDropped(object sender, EventArgs e)
        {
            lock (_sync)
            {
                if (!IsConnected)
                    return;
                Drop();
                Result = CSException.NotConnected;
                if (AutoReconnect)
                    _reconnectTimer = new Timer(_ => TryReconnect(), null, ReconnectInterval, ReconnectInterval);
            }
            OnStateChanged();
        }

        private void TryReconnect()
        {
            lock (_sync)
            {
                if (_reconnectTimer == null || IsConnected || IsConnecting)
                    return;
                if (Login() != 0)
                    return;
                StopReconnect();
                Result = 0;
                IsConnected = true;
            }
            OnStateChanged();
        }

        private void StopReconnect()
        {
            if (_reconnectTimer != null)
                _reconnectTimer.Dispose();
            _reconnectTimer = null;
        }
    }
}
