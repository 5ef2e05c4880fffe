// Stand-in for the central server client library's VcaRuleData: the video-analytics rule an event listens to.
namespace CentralServer
{
    public class VcaRuleData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
