using CentralServer;

namespace Garvanex.Data
{
    /// <summary>The configuration side of a logged-in session; it exists only while the log-in is complete.</summary>
    public class ConfigurationManager
    {
        public ConfigurationManager(AdminSession adminSession, CentralServer.ServerConnection.ConfigurationClient client = null)
        {
            AdminSession = adminSession;
            Client = client;
        }

        public AdminSession AdminSession { get; private set; }

        /// <summary>The connection's configuration module (live helpers: host ping, data-source receivers).</summary>
        public CentralServer.ServerConnection.ConfigurationClient Client { get; private set; }

        /// <summary>A ping of a host from the server (the device page's network check).</summary>
        public HostPing CreateHostPing()
        {
            return RequireClient().CreateHostPing();
        }

        /// <summary>A receiver of the data a data source sends, handed to <paramref name="handler"/> (the profile test page).</summary>
        public DataSourceDataReceiver CreateDataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
            return RequireClient().CreateDataSourceDataReceiver(handler);
        }

        private CentralServer.ServerConnection.ConfigurationClient RequireClient()
        {
            if (Client == null)
                throw new System.InvalidOperationException("The connection has no configuration module.");
            return Client;
        }
    }
}
