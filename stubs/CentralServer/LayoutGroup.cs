// Stand-in for the central server client library's LayoutGroup: a group of layouts.
namespace CentralServer
{
    public class LayoutGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.LayoutGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.LayoutGroup; } }
    }
}
