// Stand-in for the central server client library's EventScheduleItem: one time span of an event schedule.
namespace CentralServer
{
    public class EventScheduleItem : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.EventScheduleItem; } }

        public int ResourceId { get; set; }

        public int TimeFrom { get; set; }

        public int TimeTo { get; set; }
    }
}
