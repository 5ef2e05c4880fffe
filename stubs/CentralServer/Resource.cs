// Stand-in for the central server client library's Resource: the resource-table row every resource
// object has (id, type, title, organization).
using Newtonsoft.Json;

namespace CentralServer
{
    public class Resource : CsObject, IResource
    {
        public Resource()
        {
        }

        public Resource(IResource source)
        {
            Id = source.Id;
            Type = source.Type;
            Title = source.Title;
            OrganizationId = source.OrganizationId;
            IsSystemObject = source.IsSystemObject;
        }

        public ResourceType Type { get; set; }

        public string Title { get; set; }

        public int OrganizationId { get; set; }

        public bool IsSystemObject { get; set; }

        [JsonIgnore]
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Resource; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as IResource;
            return other != null && other.Id == Id && other.Type == Type;
        }

        public override int GetHashCode()
        {
            return Id;
        }
    }
}
