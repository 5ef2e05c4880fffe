// Stand-in for the central server client library's SubstreamMode: which stream of a channel the video client takes.
namespace Quanelin
{
    public enum SubstreamMode
    {
        None = 0,
        Low = 1,
        High = 2,
    }
}
