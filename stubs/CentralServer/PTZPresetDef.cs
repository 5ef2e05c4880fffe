// Stand-in for the central server client library's PTZPresetDef: a PTZ preset a channel offers.
namespace CentralServer
{
    public class PTZPresetDef
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
