// Stand-in for the central server client library's RecordingGroup: a group of recording configurations.
namespace CentralServer
{
    public class RecordingGroup : CsResource
    {
        public override ResourceType Type { get { return ResourceType.RecordingGroup; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingGroup; } }
    }
}
