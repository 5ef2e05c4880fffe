// Stand-in for the central server client library's ResourceDesktop: a client desktop resource (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class ResourceDesktop : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceDesktop; } }
    }
}
