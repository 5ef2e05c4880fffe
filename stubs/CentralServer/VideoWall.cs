// Stand-in for the central server client library's VideoWall: a wall of monitors and its screens.
using System.Collections.Generic;

namespace CentralServer
{
    public class VideoWall : CsResource
    {
        public override ResourceType Type { get { return ResourceType.VideoWall; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.VideoWall; } }

        public int ColumnCount { get; set; }

        public int RowCount { get; set; }

        public List<VideoWallScreen> Screens { get; set; } = new List<VideoWallScreen>();

        public List<VideoWallScreen> GetScreens() { return CsObjectSerializer.Copy(Screens ?? new List<VideoWallScreen>()); }

        public void SetScreens(IEnumerable<VideoWallScreen> screens) { Screens = CsObjectSerializer.Copy(new List<VideoWallScreen>(screens)); }
    }
}
