using CentralServer;
using CentralServer.ServerConnection;

namespace Garvanex.Data
{
    /// <summary>The configuration side of a logged-in session; it exists only while the log-in is complete.</summary>
    public class ConfigurationManager
    {
        private readonly ConfigurationClient _configurationClient;

        public ConfigurationManager(AdminSession adminSession, ConfigurationClient configurationClient)
        {
            AdminSession = adminSession;
            _configurationClient = configurationClient;
        }

        public AdminSession AdminSession { get; private set; }

        /// <summary>A ping the server runs towards a host; the handler set on it gets the answer.</summary>
        public HostPing CreateHostPing()
        {
            return _configurationClient.CreateHostPing();
        }

        /// <summary>A subscription to the data the server receives from data sources.</summary>
        public DataSourceDataReceiver CreateDataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
            return _configurationClient.CreateDataSourceDataReceiver(handler);
        }
    }
}
