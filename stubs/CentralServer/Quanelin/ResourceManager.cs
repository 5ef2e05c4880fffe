// Stand-in for the client library's Quanelin.ResourceManager: the renderer's shared resources (see
// CentralServerClient.ResourceManager).
namespace Quanelin
{
    public class ResourceManager : CentralServerClient.ResourceManager
    {
    }
}
