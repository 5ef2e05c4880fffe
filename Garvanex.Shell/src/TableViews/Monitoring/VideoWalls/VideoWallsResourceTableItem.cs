/*
 * One monitoring row for a single screen of a video wall used in a user session. The base class
 * receives the wall, and the stored session status supplies the remote address and user ID.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    public class VideoWallsResourceTableItem : MonitoringResourceTableItem
    {
        private readonly UserSessionStatus _userSessionStatus;

        public VideoWallsResourceTableItem(VideoWall videoWall, int screenIndex, UserSessionStatus userSessionStatus, IDictionary<int, Resource> resources) : base(videoWall)
        {
            _userSessionStatus = userSessionStatus;
            ScreenIndex = screenIndex;                
        }

        /// <summary>
        /// Read from the stored status on every access, so the status passed to the constructor
        /// must not be null.
        /// </summary>
        public string RemoteAddress
        {
            get { return _userSessionStatus.RemoteAddress; }
        }

        public int UserId
        {
            get { return _userSessionStatus.UserId; }
        }

        public int ScreenIndex { get; private set; }
    }
}
