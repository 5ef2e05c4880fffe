// Stand-in for the namespace CentralServer.Common of the central server client library, which the code
// imports but takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace CentralServer.Common
{
    public static class CommonNamespace
    {
    }
}
