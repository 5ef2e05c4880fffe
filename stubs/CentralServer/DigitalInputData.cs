// Stand-in for the central server client library's DigitalInputData: the digital input (and mode) an event listens to.
namespace CentralServer
{
    public class DigitalInputData
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string ModeId { get; set; }

        public string ModeTitle { get; set; }
    }
}
