// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// an event an external service raises through the server.
namespace Quanelin
{
    public class ExternalServiceEvent
    {
    }
}
