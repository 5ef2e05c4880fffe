// Stand-in for the central server client library's ServerGroup: a group of servers.
namespace CentralServer
{
    public class ServerGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.ServerGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ServerGroup; } }
    }
}
