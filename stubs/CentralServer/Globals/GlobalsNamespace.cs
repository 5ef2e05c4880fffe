// Stand-in for the namespace CentralServer.Globals of the central server client library, which the code
// names (as an alias target) but takes nothing from; this type only makes the namespace exist. (A class
// named Globals here would hide the console's own Globals class in files importing CentralServer.)
namespace CentralServer.Globals
{
    public static class GlobalsNamespace
    {
    }
}
