// Stand-in for the central server client library's EventAction: an action as an event-action rule lists it (its own kind).
namespace CentralServer
{
    public class EventAction : CsResource
    {
        public override ResourceType Type { get { return ResourceType.EventAction; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.EventAction; } }
    }
}
