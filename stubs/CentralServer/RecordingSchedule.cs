// Stand-in for the central server client library's RecordingSchedule: a weekly recording schedule.
namespace CentralServer
{
    public class RecordingSchedule : CsResource
    {
        public override ResourceType Type { get { return ResourceType.RecordingSchedule; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingSchedule; } }
    }
}
