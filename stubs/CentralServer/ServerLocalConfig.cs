// Stand-in for the central server client library's local server configuration (name and port the
// installed server was set up with).
namespace CentralServer
{
    public class ServerLocalConfig
    {
        public string Name { get; set; }

        public int Port { get; set; }
    }
}
