// Stand-in for the central server client library's VideoWallGroup: a group of video walls.
namespace CentralServer
{
    public class VideoWallGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.VideoWallGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.VideoWallGroup; } }
    }
}
