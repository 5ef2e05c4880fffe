// Stand-in for the central server client library's User: a login account. Password is write-only:
// the server keeps only a hash and never sends it back.
namespace CentralServer
{
    public class User : CsResource
    {
        public override ResourceType Type { get { return ResourceType.User; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.User; } }

        public string FullName { get; set; }

        public string EMail { get; set; }

        public bool Enabled { get; set; } = true;

        public UserFlags Flags { get; set; }

        public bool IsExternal { get; set; }

        public int PTZPriority { get; set; }

        public string Password { get; set; }

        /// <summary>Set by the server on the logged-in user it hands out: member of the built-in Administrators group.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsAdministrator { get; set; }

        public UserPolicies Policies { get; set; } = new UserPolicies();

        public UserPolicies GetPolicies()
        {
            return CsObjectSerializer.Copy(Policies ?? new UserPolicies());
        }

        public void SetPolicies(UserPolicies policies)
        {
            Policies = CsObjectSerializer.Copy(policies);
        }
    }
}
