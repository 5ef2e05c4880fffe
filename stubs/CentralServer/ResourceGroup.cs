// Stand-in for the central server client library's ResourceGroup: a generic resource group (listed in the client's kind catalogue).
namespace CentralServer
{
    public class ResourceGroup : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceGroup; } }
    }
}
