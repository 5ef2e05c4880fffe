// Stand-in for the central server client library's Network: a network segment servers sit in.
namespace CentralServer
{
    public class Network : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Network; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Network; } }

        public string PublicIp { get; set; } = string.Empty;

        public string LocalMask { get; set; }
    }
}
