// Stand-in for the central server client library's ServerStorage: a recording storage of a server.
namespace CentralServer
{
    public class ServerStorage : CsResource
    {
        public override ResourceType Type { get { return ResourceType.ServerStorage; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ServerStorage; } }

        public int ServerId { get; set; }
    }
}
