// Stand-in for the central server client library's Organization: a tenant that owns resources.
namespace CentralServer
{
    public class Organization : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Organization; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Organization; } }
    }
}
