// Stand-in for the namespace CentralServer.Xml of the central server client library, which the code
// imports but takes nothing from that the stand-in needs; this type only makes the namespace exist.
// (The map UI data class lives in lib/Garvanex as Garvanex.Maps.ImageMap.CsMapUiData.)
namespace CentralServer.Xml
{
    public static class XmlNamespace
    {
    }
}
