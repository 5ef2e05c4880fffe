// Stand-in for the namespace CentralServerClient.ApiClient.WebApi.Monitor.Channels of the central server client library, which the code imports but
// takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace CentralServerClient.ApiClient.WebApi.Monitor.Channels
{
    public static class ChannelsNamespace
    {
    }
}
