// Stands in for the central server client library's channel object (CentralServer.DeviceChannel).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class DeviceChannel : TypedResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.DeviceChannel; }
        }

        public override ResourceType Type
        {
            get { return ResourceType.Channel; }
        }

        [DataMember]
        public int ServerId { get; set; }

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
