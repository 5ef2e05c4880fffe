// Stand-in for the central server client library's NetworkDevicesSearchIpRange: an address range (or one adapter's subnet) a device search scans.
namespace CentralServer
{
    public class NetworkDevicesSearchIpRange
    {
        public NetworkDevicesSearchIpRange() { }

        public NetworkDevicesSearchIpRange(string adapterAddress) { From = adapterAddress; }

        public NetworkDevicesSearchIpRange(string from, string to) { From = from; To = to; }

        public string From { get; set; }

        public string To { get; set; }
    }
}
