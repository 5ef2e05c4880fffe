// Stand-in for the central server client library's server version answer.
namespace CentralServer.ServerConnection
{
    public class ServerVersionInfo
    {
        public string ProductVersion { get; set; }

        public int DatabaseVersion { get; set; }

        public string ServerName { get; set; }
    }
}
