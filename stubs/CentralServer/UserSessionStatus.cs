// Stand-in for the central server client library's UserSessionStatus: one client session logged in to the server.
using System.Collections.Generic;

namespace CentralServer
{
    public class UserSessionStatus
    {
        public int UserId { get; set; }

        public string RemoteAddress { get; set; }

        public UserConnectionTypes ConnectionType { get; set; }

        public System.Version ProductVersion { get; set; }

        public string ProductVersionInfo { get; set; }

        public System.DateTime StartTime { get; set; }

        public PerformanceServerStatus PerformanceStatus { get; set; }

        /// <summary>The video wall screens a video wall session shows.</summary>
        public List<VideoWallScreenStatus> VideoWallScreens { get; set; } = new List<VideoWallScreenStatus>();
    }
}
