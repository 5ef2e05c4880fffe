// Stand-in for the central server client library's configuration module of a connection (live helpers
// the configuration pages open: host ping, data-source receivers).
namespace CentralServer.ServerConnection
{
    public class ConfigurationClient
    {
        readonly Connection _connection;

        internal ConfigurationClient(Connection connection)
        {
            _connection = connection;
        }

        public Connection Connection
        {
            get { return _connection; }
        }

        public HostPing CreateHostPing()
        {
            _connection.EnsureSession(false);
            return new HostPing();
        }

        public DataSourceDataReceiver CreateDataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
            _connection.EnsureSession(false);
            return new DataSourceDataReceiver(handler);
        }
    }
}
