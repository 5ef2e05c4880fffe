// Stand-in for the central server client library's NetworkDevicesSearchDeviceModel: a device model a found device may be, with its channels, ports and working credentials.
using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchDeviceModel
    {
        public string Model { get; set; }

        public string Name { get; set; }

        public List<NetworkDevicesSearchDeviceChannel> Channels { get; set; } = new List<NetworkDevicesSearchDeviceChannel>();

        public List<int> Ports { get; set; } = new List<int>();

        public List<NetworkDevicesSearchCredential> Credentials { get; set; } = new List<NetworkDevicesSearchCredential>();
    }
}
