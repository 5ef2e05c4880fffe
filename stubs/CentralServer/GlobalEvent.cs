// Stand-in for the central server client library's GlobalEvent: an event defined for the whole system.
namespace CentralServer
{
    public class GlobalEvent : CsResource
    {
        public override ResourceType Type { get { return ResourceType.GlobalEvent; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.GlobalEvent; } }
    }
}
