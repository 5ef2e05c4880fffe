// Stand-in for the central server client library's MapItem: an item placed on a map (a channel, a link to another map ...).
namespace CentralServer
{
    public class MapItem : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.MapItem; } }

        public int ResourceId { get; set; }

        public int LinkedResourceId { get; set; }

        public int Type { get; set; }

        public string UIData { get; set; }
    }
}
