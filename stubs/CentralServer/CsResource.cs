// Stand-in for the central server client library's common base of resource objects (Title,
// organization, system flag).
using Newtonsoft.Json;

namespace CentralServer
{
    public abstract class CsResource : CsObject, IResource
    {
        [JsonIgnore]
        public abstract ResourceType Type { get; }

        public string Title { get; set; }

        public int OrganizationId { get; set; }

        public bool IsSystemObject { get; set; }
    }
}
