// Stand-in for the namespace CentralServer.LanguageServices of the central server client library, which the code
// imports but takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace CentralServer.LanguageServices
{
    public static class LanguageServicesNamespace
    {
    }
}
