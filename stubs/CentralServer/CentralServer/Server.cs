// Stands in for the central server client library's server object (CentralServer.Server).
using System;
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class Server : TypedResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Server; }
        }

        public override ResourceType Type
        {
            get { return ResourceType.Server; }
        }

        [DataMember]
        public ServerRoles Roles { get; set; }

        [DataMember]
        public Guid ServerGuid { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int FailoverClusterId { get; set; }
    }
}
