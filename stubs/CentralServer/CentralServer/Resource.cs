// Stands in for the central server client library's generic resource row (CentralServer.Resource).
using System.Runtime.Serialization;

namespace CentralServer
{
    /// <summary>
    /// The resource row every resource has besides its own object: id, type, title, parent and organization.
    /// </summary>
    [DataContract]
    public class Resource : CsObject, IResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Resource; }
        }

        [DataMember]
        public ResourceType Type { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int ParentId { get; set; }

        [DataMember]
        public int OrganizationId { get; set; }

        [DataMember]
        public int ServerId { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
