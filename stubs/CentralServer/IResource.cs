// Stand-in for the central server client library's IResource: a stored object that is also a resource
// (server, device, channel, user, group, layout ...), listed in the resource table.
namespace CentralServer
{
    public interface IResource : ICSObject
    {
        ResourceType Type { get; }

        string Title { get; set; }

        int OrganizationId { get; set; }

        bool IsSystemObject { get; }
    }
}
