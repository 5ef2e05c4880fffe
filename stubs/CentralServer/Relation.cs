// Stand-in for the central server client library's Relation: a parent/child link between two
// resources (group membership, device to channel, server to device ...).
namespace CentralServer
{
    public class Relation : CsObject
    {
        public Relation()
        {
        }

        public Relation(int parentId, int childId)
        {
            ParentId = parentId;
            ChildId = childId;
        }

        public int ParentId { get; set; }

        public int ChildId { get; set; }

        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Relation; }
        }
    }
}
