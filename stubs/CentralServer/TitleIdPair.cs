// Stand-in for the central server client library's TitleIdPair: an id with its title (modes, rules, presets the server lists).
namespace CentralServer
{
    public class TitleIdPair
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
