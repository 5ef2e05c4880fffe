// Stand-in for the client library's Quanelin.Channel: a channel opened in a video domain (see
// CentralServerClient.Channel). The stand-in has no video engine, so no video arrives.
namespace Quanelin
{
    public class Channel : CentralServerClient.Channel
    {
        internal Channel(int id)
            : base(id)
        {
        }
    }
}
