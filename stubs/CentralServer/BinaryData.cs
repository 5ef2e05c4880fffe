// Stand-in for the central server client library's BinaryData: a file stored on the server for a resource (map images, sounds).
namespace CentralServer
{
    public class BinaryData : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.BinaryData; } }

        public int ResourceId { get; set; }

        public string Name { get; set; }

        public byte[] Data { get; set; }
    }
}
