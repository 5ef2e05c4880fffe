// Stand-in for the central server client library's NetworkDevicesSearchIpRange: an address range (or one adapter's subnet) a device search scans.
namespace CentralServer
{
    public class NetworkDevicesSearchIpRange
    {
        public NetworkDevicesSearchIpRange() { }

        public NetworkDevicesSearchIpRange(string adapterAddress) { From = adapterAddress; }

        /// <summary>The subnet of a network adapter of the server.</summary>
        public NetworkDevicesSearchIpRange(NetworkAdapterInformation adapter) { From = adapter.IpAddress; Mask = adapter.IpAddressMask; }

        public NetworkDevicesSearchIpRange(string from, string to) { From = from; To = to; }

        public string From { get; set; }

        public string To { get; set; }

        /// <summary>With From alone: the subnet mask of the range (none: the /24 network of From).</summary>
        public string Mask { get; set; }
    }
}
