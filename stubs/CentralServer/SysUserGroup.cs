// Stand-in for the central server client library's SysUserGroup: a built-in user group that cannot be changed.
namespace CentralServer
{
    public class SysUserGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.UserGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.UserGroupReadOnly; } }
    }
}
