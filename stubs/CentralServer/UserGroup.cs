// Stand-in for the central server client library's UserGroup: a group of users (members by Relation).
namespace CentralServer
{
    public class UserGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.UserGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.UserGroup; } }
    }
}
