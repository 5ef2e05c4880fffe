// Stand-in for the namespace Quanelin.ClientConfig.Infrastructure.Layout of the central server client library, which the code imports but
// takes nothing from that the stand-in needs; this type only makes the namespace exist.
namespace Quanelin.ClientConfig.Infrastructure.Layout
{
    public static class LayoutNamespace
    {
    }
}
