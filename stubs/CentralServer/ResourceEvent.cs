// Stand-in for the central server client library's ResourceEvent: an event resource (listed in the client's kind catalogue).
namespace CentralServer
{
    public class ResourceEvent : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceEvent; } }
    }
}
