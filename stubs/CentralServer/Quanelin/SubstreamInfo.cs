// Stand-in for the central server client library's SubstreamInfo: one stream a channel offers (id, resolution, frame rate).
namespace Quanelin
{
    public class SubstreamInfo
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public double Fps { get; set; }
    }
}
