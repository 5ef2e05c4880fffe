// Stand-in for the central server client library's VisualGroup: a visual (logic) group of resources.
namespace CentralServer
{
    public class VisualGroup : CsResource
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.VisualGroup; } }

        public override ResourceType Type { get { return ResourceType.VisualGroup; } }
    }
}
