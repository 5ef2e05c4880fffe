// Stand-in for the central server client library's CustomResourceType: resource type values the console uses for placeholder resources.
namespace CentralServer
{
    public enum CustomResourceType
    {
        Server = 2,
    }
}
