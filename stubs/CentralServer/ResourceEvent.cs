// Stand-in for the central server client library's ResourceEvent: an event attached to a resource (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class ResourceEvent : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ResourceEvent; } }
    }
}
