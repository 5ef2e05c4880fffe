// Stand-in for the namespace Quanelin.DomainResources of the central server client library, which the code imports but
// takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace Quanelin.DomainResources
{
    public static class DomainResourcesNamespace
    {
    }
}
