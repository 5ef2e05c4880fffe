// Stand-in for the client library's CentralServerClient.IManagedViewPortNotificationHandler: a receiver
// of view port notifications, as the renderer holds it; its members are those of
// Quanelin.IManagedViewPortNotificationHandler, which extends it.
namespace CentralServerClient
{
    public interface IManagedViewPortNotificationHandler
    {
    }
}
