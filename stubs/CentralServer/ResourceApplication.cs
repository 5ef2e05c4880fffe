// Stand-in for the central server client library's ResourceApplication: an application resource (listed in the client's kind catalogue).
namespace CentralServer
{
    public class ResourceApplication : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceApplication; } }
    }
}
