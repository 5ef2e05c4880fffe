// Stand-in for the central server client library's Globals: server-wide constants.
namespace CentralServer
{
    public static class Globals
    {
        /// <summary>The port a server listens on unless set up otherwise.</summary>
        public const int DefaultServerPort = 60554;
    }
}
