// Stands in for the central server client library's resource interface (CentralServer.IResource).
namespace CentralServer
{
    /// <summary>An object that is also a resource: it has a resource type, a title and an organization.</summary>
    public interface IResource : ICSObject
    {
        ResourceType Type { get; }

        string Title { get; set; }

        int OrganizationId { get; set; }
    }
}
