// Stands in for the client modules a central-server connection exposes (Connection.Modules).
namespace CentralServer.ServerConnection
{
    public class ConnectionModules
    {
        public CentralServerClient Client { get; internal set; }
    }
}
