// Stands in for the central server client library's device object (CentralServer.Device).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class Device : TypedResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Device; }
        }

        public override ResourceType Type
        {
            get { return ResourceType.Device; }
        }

        [DataMember]
        public int ModelId { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string HardwareId { get; set; }
    }
}
