// Stand-in for the namespace CentralServer.Common.Ids of the central server client library, which the code
// imports but takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace CentralServer.Common.Ids
{
    public static class CommonIdsNamespace
    {
    }
}
