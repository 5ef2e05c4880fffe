// Stand-in for the central server client library's DeviceChannelGroup: a group of channels.
namespace CentralServer
{
    public class DeviceChannelGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.ChannelGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DeviceChannelGroup; } }
    }
}
