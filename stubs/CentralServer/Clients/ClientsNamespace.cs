// Stand-in for the namespace CentralServer.Clients of the central server client library, which the code
// imports but takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace CentralServer.Clients
{
    public static class ClientsNamespace
    {
    }
}
