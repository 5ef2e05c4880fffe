// Stand-in for the central server client library's Permission: a verb a recipient (user or group) has
// on a resource.
namespace CentralServer
{
    public class Permission : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Permission; } }

        public int ResourceId { get; set; }

        public int RecipientId { get; set; }

        public Verbs Verb { get; set; }
    }
}
