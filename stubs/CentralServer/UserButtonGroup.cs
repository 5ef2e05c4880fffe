// Stand-in for the central server client library's UserButtonGroup: a group of user buttons.
namespace CentralServer
{
    public class UserButtonGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.UserButtonGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.UserButtonGroup; } }
    }
}
