// Stand-in for the central server client library's connection modules: the central-server client
// (after login, also while a password change is due), the admin session and the configuration module
// (only when fully logged in).
namespace CentralServer.ServerConnection
{
    public class ConnectionModules
    {
        public CentralServerClient Client { get; internal set; }

        public AdminSession Admin { get; internal set; }

        public ConfigurationClient Configuration { get; internal set; }
    }
}
