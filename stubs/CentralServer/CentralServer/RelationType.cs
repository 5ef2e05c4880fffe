// Stands in for the central server client library's relation type (which resource type may hold which).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class RelationType
    {
        [DataMember]
        public ResourceType Parent { get; set; }

        [DataMember]
        public ResourceType Child { get; set; }
    }
}
