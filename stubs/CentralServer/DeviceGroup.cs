// Stand-in for the central server client library's DeviceGroup: a group of devices.
namespace CentralServer
{
    public class DeviceGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.DeviceGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DeviceGroup; } }
    }
}
