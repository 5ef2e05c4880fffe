// Stand-in for the central server client library's DeviceStatus: the live state of one device (configuration applied or not).
namespace CentralServer
{
    public class DeviceStatus
    {
        public int ResourceId { get; set; }

        public CfgUpdResultCode ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }
    }
}
