// Stand-in for the central server client library's PTZPresetData: the PTZ preset an action moves to, with its priority.
namespace CentralServer
{
    public class PTZPresetData
    {
        public string Preset { get; set; }

        public string Title { get; set; }

        public int Priority { get; set; }
    }
}
