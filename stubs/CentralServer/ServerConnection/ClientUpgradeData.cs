// Stand-in for the central server client library's client upgrade offer (where the server keeps a
// newer client package).
namespace CentralServer.ServerConnection
{
    public class ClientUpgradeData
    {
        public string Host { get; set; }

        public string PackageUrl { get; set; }

        public string PackageVersion { get; set; }
    }
}
