// Stand-in for the central server client library's ClientUpgradeOfferingEventArgs: the server offers a newer client.
namespace Quanelin
{
    public class ClientUpgradeOfferingEventArgs : System.EventArgs
    {
        public string PackageVersion { get; set; }

        public string PackageUrl { get; set; }
    }
}
