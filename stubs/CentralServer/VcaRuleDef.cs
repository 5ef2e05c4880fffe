// Stand-in for the central server client library's VcaRuleDef: a video-analytics rule a channel offers.
namespace CentralServer
{
    public class VcaRuleDef
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
