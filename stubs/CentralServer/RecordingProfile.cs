// Stand-in for the central server client library's RecordingProfile: what streams are recorded and how.
namespace CentralServer
{
    public class RecordingProfile : CsResource
    {
        public override ResourceType Type { get { return ResourceType.RecordingProfile; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingProfile; } }

        public bool VideoEnabled { get; set; }

        public double VideoFrameRateLimit { get; set; }

        public double AlertVideoFrameRateLimit { get; set; }

        public bool AudioEnabled { get; set; }

        public RecordingModeFlags AudioRecordingFlags { get; set; }

        public bool AlertOnMotion { get; set; }

        public bool EventEnabled { get; set; }

        public int PostAlertInterval { get; set; }

        public bool VideoMetaEnabled { get; set; }

        public bool VideoMotionEnabled { get; set; }
    }
}
