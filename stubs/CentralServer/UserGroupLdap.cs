// Stand-in for the central server client library's UserGroupLdap: a group of users taken from a directory (LDAP/AD).
namespace CentralServer
{
    public class UserGroupLdap : CsResource
    {
        public override ResourceType Type { get { return ResourceType.UserLdapGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.UserGroupLdap; } }
    }
}
