// Stand-in for the central server client library's Layout: a saved screen layout of channels.
namespace CentralServer
{
    public class Layout : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Layout; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Layout; } }
    }
}
