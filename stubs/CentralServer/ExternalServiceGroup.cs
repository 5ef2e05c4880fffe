// Stand-in for the central server client library's ExternalServiceGroup: a group of external services.
namespace CentralServer
{
    public class ExternalServiceGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.ExternalServiceGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ExternalServiceGroup; } }
    }
}
