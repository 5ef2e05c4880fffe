// Stand-in for the central server client library's ShowMessageCommand: a message the server asks clients to show.
namespace Quanelin.DomainResources
{
    public class ShowMessageCommand
    {
        public string Caption { get; set; }

        public string Text { get; set; }
    }
}
