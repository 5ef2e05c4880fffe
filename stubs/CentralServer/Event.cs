// Stand-in for the central server client library's Event: an event source configured on a resource (type, source, parameters).
namespace CentralServer
{
    public class Event : CsResource
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Event; } }

        public override ResourceType Type { get { return ResourceType.Event; } }

        public EventTypes EventType { get; set; }

        public int SourceId { get; set; }

        public int ResourceParameterId { get; set; }

        public string Parameters { get; set; }
    }
}
