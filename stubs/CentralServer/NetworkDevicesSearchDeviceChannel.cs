// Stand-in for the central server client library's NetworkDevicesSearchDeviceChannel: one channel of a found device.
namespace CentralServer
{
    public class NetworkDevicesSearchDeviceChannel
    {
        public int Index { get; set; }

        public string IndexData { get; set; }

        public string Title { get; set; }
    }
}
