// Stand-in for the central server client library's Connection (model object): the network address and
// ports one resource (a server) is reached on within a network.
namespace CentralServer
{
    public class Connection : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Connection; } }

        public int ResourceId { get; set; }

        public int NetworkId { get; set; }

        public string Address { get; set; }

        public int CynotecPort { get; set; }

        public int CynotecPortPublic { get; set; }

        public int HttpPort { get; set; }

        public int HttpPortPublic { get; set; }

        public int MulticastMode { get; set; }

        public string SnmpCommunity { get; set; }

        public int SnmpPort { get; set; }

        public string Password { get; set; }
    }
}
