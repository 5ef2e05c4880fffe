// Stand-in for the central server client library's ResourceGroup: a group of resources (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class ResourceGroup : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceGroup; } }
    }
}
