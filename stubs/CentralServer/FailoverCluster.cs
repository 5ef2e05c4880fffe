// Stand-in for the central server client library's FailoverCluster: a group of servers that stand in for each other.
namespace CentralServer
{
    public class FailoverCluster : CsResource
    {
        public override ResourceType Type { get { return ResourceType.FailoverCluster; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.FailoverCluster; } }
    }
}
