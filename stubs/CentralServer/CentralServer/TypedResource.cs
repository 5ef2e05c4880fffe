// Stands in for the common part of the central server client library's resource objects.
using System.Runtime.Serialization;

namespace CentralServer
{
    /// <summary>Base of the objects that are resources of one fixed type (servers, users, devices...).</summary>
    [DataContract]
    public abstract class TypedResource : CsObject, IResource
    {
        public abstract ResourceType Type { get; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int ParentId { get; set; }

        [DataMember]
        public int OrganizationId { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
