// Stand-in for the central server client library's ExternalUserGroup: a group found in the directory (LDAP/AD) that can be added as an LDAP user group.
namespace CentralServer
{
    public class ExternalUserGroup
    {
        public string Title { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }
    }
}
