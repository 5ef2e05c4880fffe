// Stand-in for the central server client library's SharedChannelTypes: where a shared channel is streamed to.
namespace CentralServer
{
    public enum SharedChannelTypes
    {
        None = 0,
        GenericRtmp = 1,
        Wowza = 2,
        Youtube = 3,
    }
}
