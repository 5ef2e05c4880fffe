// Stand-in for the central server client library's EventSchedule: a weekly schedule rules can be limited to.
namespace CentralServer
{
    public class EventSchedule : CsResource
    {
        public override ResourceType Type { get { return ResourceType.EventSchedule; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.EventSchedule; } }
    }
}
