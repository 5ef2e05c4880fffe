// Stand-in for the central server client library's RecordingConfig: a recording configuration: schedule, profile, limits.
namespace CentralServer
{
    public class RecordingConfig : CsResource
    {
        public override ResourceType Type { get { return ResourceType.RecordingConfig; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingConfig; } }

        public int ScheduleId { get; set; }

        public int RecordingProfileId { get; set; }

        public double MaxAmount { get; set; }

        public double MaxDuration { get; set; }

        public int PrerecordingTime { get; set; }
    }
}
