// Stand-in for the central server client library's Map: an image map with placed items.
namespace CentralServer
{
    public class Map : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Map; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Map; } }

        public string UIData { get; set; }
    }
}
