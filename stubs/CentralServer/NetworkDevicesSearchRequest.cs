// Stand-in for the central server client library's NetworkDevicesSearchRequest: what a device search scans: ranges, ports, credentials.
using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchRequest
    {
        public bool AllowNetworkDevicesSearch { get; set; }

        public List<NetworkDevicesSearchIpRange> IpRanges { get; set; } = new List<NetworkDevicesSearchIpRange>();

        public List<int> Ports { get; set; } = new List<int>();

        public List<NetworkDevicesSearchCredential> Credentials { get; set; } = new List<NetworkDevicesSearchCredential>();
    }
}
