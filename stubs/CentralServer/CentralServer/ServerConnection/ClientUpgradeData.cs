// Stands in for the server's offer of a newer client package (Connection.GetClientUpgradeData).
namespace CentralServer.ServerConnection
{
    public class ClientUpgradeData
    {
        public string Host { get; set; }

        public string PackageUrl { get; set; }

        public string PackageVersion { get; set; }
    }
}
