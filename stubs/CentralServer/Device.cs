// Stand-in for the central server client library's Device: a camera, encoder or other device attached
// to a server (ParentId), with its model and network login.
namespace CentralServer
{
    public class Device : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Device; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Device; } }

        public int ParentId { get; set; }

        public int ModelId { get; set; }

        public DeviceModelCapabilities ConfigFlags { get; set; }

        public string HardwareId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
