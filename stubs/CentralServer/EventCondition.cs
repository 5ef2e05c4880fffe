// Stand-in for the central server client library's EventCondition: a condition (a state flag) rules can test.
namespace CentralServer
{
    public class EventCondition : CsResource
    {
        public override ResourceType Type { get { return ResourceType.EventCondition; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.EventCondition; } }

        public int ServerId { get; set; }

        public bool DefaultState { get; set; }
    }
}
