// Stand-in for the central server client library's MapGroup: a group of maps.
namespace CentralServer
{
    public class MapGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.MapGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.MapGroup; } }
    }
}
