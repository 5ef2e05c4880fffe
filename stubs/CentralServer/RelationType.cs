// Stand-in for the central server client library's RelationType: which resource type may hold which.
namespace CentralServer
{
    public class RelationType
    {
        public RelationType()
        {
        }

        public RelationType(ResourceType parent, ResourceType child)
        {
            Parent = parent;
            Child = child;
        }

        public ResourceType Parent { get; set; }

        public ResourceType Child { get; set; }

        public override string ToString()
        {
            return Parent + " > " + Child;
        }
    }
}
