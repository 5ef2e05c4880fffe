// Stand-in for the central server client library's MountTypes: how a fisheye camera is mounted.
namespace CentralServer
{
    public enum MountTypes
    {
        Ceiling = 0,
        Wall = 1,
        Ground = 2,
    }
}
