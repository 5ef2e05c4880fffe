// Stand-in for the central server client library's ResourceApplication: an application a client resource runs (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class ResourceApplication : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceApplication; } }
    }
}
