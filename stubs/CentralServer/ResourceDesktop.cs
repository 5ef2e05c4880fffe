// Stand-in for the central server client library's ResourceDesktop: a desktop resource (listed in the client's kind catalogue).
namespace CentralServer
{
    public class ResourceDesktop : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceDesktop; } }
    }
}
