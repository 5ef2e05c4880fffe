// Stand-in for the central server client library's NetworkDevicesSearchDevice: a device a search found at an address.
using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchDevice
    {
        public string Address { get; set; }

        public string HardwareId { get; set; }

        public string Description { get; set; }

        public List<string> Vendors { get; set; } = new List<string>();

        public List<NetworkDevicesSearchDeviceModel> Models { get; set; } = new List<NetworkDevicesSearchDeviceModel>();
    }
}
