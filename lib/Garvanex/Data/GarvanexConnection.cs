using System;
using CentralServer.ServerConnection;

namespace Garvanex.Data
{
    /// <summary>
    /// The console's connection to a server: the server library's connection plus the DataManager of the
    /// logged-in session and a reference count shared by the windows that use it.
    /// </summary>
    public class GarvanexConnection : Connection
    {
        private static readonly ConnectionRefCounter RefCounterInstance = new ConnectionRefCounter();
        private DataManager _dataManager;

        protected GarvanexConnection(string host, string user, string password)
            : base(host, user, password)
        {
        }

        public static ConnectionRefCounter RefCounter
        {
            get { return RefCounterInstance; }
        }

        /// <summary>Set while logged in; null before the first log-in and after the connection is lost.</summary>
        public DataManager DataManager
        {
            get { return _dataManager; }
        }

        /// <summary>Makes a connection with one reference; connect starts logging in at once.</summary>
        public static GarvanexConnection CreateConnection(string host, string user, string password, bool connect = false)
        {
            var connection = new GarvanexConnection(host, user, password);
            RefCounter.AddReference(connection);
            if (connect)
                connection.Connect();
            return connection;
        }

        protected override void OnStateChanged()
        {
            _dataManager = IsConnected && AdminSession != null ? new DataManager(this) : null;
            base.OnStateChanged();
        }
    }
}
