// Stand-in for the central server client library's DeviceModel: a device type the server knows how to
// drive (vendor, title, channel count, capabilities).
namespace CentralServer
{
    public class DeviceModel : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Undefined; } }

        public string Vendor { get; set; }

        public string Title { get; set; }

        public int ChannelCount { get; set; }

        public DeviceModelCapabilities Capabilities { get; set; }

        public string DriverData { get; set; }

        public bool ExternalSource { get; set; }

        public bool IsExternalSource()
        {
            return ExternalSource;
        }
    }
}
