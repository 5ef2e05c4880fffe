// Stand-in for the central server client library's Policies: the server-wide security policy object.
namespace CentralServer
{
    public class Policies : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Permissions; } }

        public UserPolicies UserPolicies { get; set; } = new UserPolicies();

        public UserPolicies GetUserPolicies()
        {
            return CsObjectSerializer.Copy(UserPolicies ?? new UserPolicies());
        }

        public void SetUserPolicies(UserPolicies policies)
        {
            UserPolicies = CsObjectSerializer.Copy(policies);
        }
    }
}
