/*
 * Wraps one server connection with a data reader and a lazily found server, and turns the
 * connection's StateChanged notices into Connected or Disconnected only when IsConnected really
 * flips. On reconnect the cached server and the reader's data are dropped before Connected is
 * raised, so handlers read fresh data. Changing CurrentOrganizationId also clears the reader and
 * then raises DataChanged. The constructor hooks the connection's handler and Dispose unhooks it.
 */
using System;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// A logged-in session on one server: its connection, data access and cache, the user, the current
    /// organization, and events for a lost or restored connection and changed data.
    /// </summary>
    public class Session : IDisposable
    {
        private int _currentOrganizationId;
        /// <summary>
        /// The last connection state seen; StateChanged notices that leave IsConnected the same
        /// raise nothing.
        /// </summary>
        private bool _wasConnected;
        /// <summary>
        /// Cached result of Server; null means not yet found, and it is set back to null on
        /// reconnect.
        /// </summary>
        private Server _server;

        public Session(GarvanexConnection connection)
        {
            Connection = connection;
            DataReader = new DataReader(this);
            // Seeded from the connection, so a first StateChanged that keeps the same state is
            // ignored.
            _wasConnected = connection.IsConnected;
            connection.StateChanged += Connection_StateChanged;
        }

        public GarvanexConnection Connection { get; private set; }

        public DataManager DataManager
        {
            get { return Connection.DataManager; }
        }

        public DataReader DataReader { get; private set; }

        /// <summary>The server this session is logged in to.</summary>
        public Server Server
        {
            get
            {
                // Looked up only while DataManager exists; with no DataManager, or no cached
                // servers, it stays null and is looked up again on the next read.
                if (_server == null && DataManager != null)
                {
                    var servers = DataReader.GetCachedDataDirect<Server>().Values;
                    // Prefers a cached server with the Central role, else any first one: servers A
                    // (no roles) and B (Central) give B.
                    _server = servers.FirstOrDefault(x => x.Roles.HasFlag(ServerRoles.Central)) ?? servers.FirstOrDefault();
                }
                return _server;
            }
        }

        public bool IsCentralServer
        {
            // The checks run left to right and stop at the first false, so Server is not read when
            // there is no DataManager.
            get { return DataManager != null && DataManager.CentralServerClient != null && Server != null && Server.Roles.HasFlag(ServerRoles.Central); }
        }

        public bool IsAdmin
        {
            get { return DataManager != null && DataManager.AdminSession.User.IsAdministrator; }
        }

        public int UserId
        {
            // 0 stands for no user while there is no DataManager.
            get { return DataManager != null ? DataManager.AdminSession.User.Id : 0; }
        }

        /// <summary>The organization worked in; 0 is the whole server. Setting it rereads the data.</summary>
        public int CurrentOrganizationId
        {
            get { return _currentOrganizationId; }
            set
            {
                // An equal value returns here, so the data is neither cleared nor announced again.
                if (_currentOrganizationId == value)
                    return;
                _currentOrganizationId = value;
                // Cleared before DataChanged, so listeners reread under the new organization.
                DataReader.Clear();
                OnDataChanged();
            }
        }

        public bool IsOrganizationMode
        {
            get { return _currentOrganizationId != 0; }
        }

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler DataChanged;

        public virtual void Dispose()
        {
            Connection.StateChanged -= Connection_StateChanged;
        }

        protected virtual void OnConnected()
        {
            // Copied to a local so a handler removed between the check and the call cannot leave a
            // null delegate to invoke.
            var handler = Connected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual void OnDisconnected()
        {
            var handler = Disconnected;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual void OnDataChanged()
        {
            var handler = DataChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Connection_StateChanged(object sender, EventArgs e)
        {
            var isConnected = Connection.IsConnected;
            // E.g. connected, then two notices while down: the first raises Disconnected, the
            // second returns here.
            if (isConnected == _wasConnected)
                return;
            _wasConnected = isConnected;
            if (isConnected)
            {
                // The server may have changed while the connection was down.
                _server = null;
                DataReader.Clear();
                OnConnected();
            }
            else
            {
                OnDisconnected();
            }
        }
    }
}
