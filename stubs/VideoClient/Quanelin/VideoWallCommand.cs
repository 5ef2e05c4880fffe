// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a command a server sends to video walls.
namespace Quanelin
{
    public class VideoWallCommand
    {
    }
}
