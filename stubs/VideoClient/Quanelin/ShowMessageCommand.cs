// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a message a server asks clients to show.
namespace Quanelin
{
    public class ShowMessageCommand
    {
    }
}
