// Stands in for the central server client library's resource kinds (CentralServer.ResourceType).
namespace CentralServer
{
    public enum ResourceType
    {
        Undefined = 0,
        Server,
        User,
        UserGroup,
        Device,
        Channel,
        Camera,
        Organization,
        All = -1
    }
}
