// Stand-in for the central server client library's CsResourceGroup: a generic resource group (configuration settings group).
namespace CentralServer
{
    public class CsResourceGroup : CsResource
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.CsResourceGroup; } }

        public override ResourceType Type { get { return ResourceType.Undefined; } }
    }
}
