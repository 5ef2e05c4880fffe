// Stand-in for the central server client library's RecordingScheduleItem: one span of a recording schedule with the profile used in it.
namespace CentralServer
{
    public class RecordingScheduleItem : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingScheduleItem; } }

        public int ResourceId { get; set; }

        public int RecordingProfileResourceId { get; set; }

        /// <summary>Seconds since the start of the week (Sunday 00:00), server time.</summary>
        public int Time { get; set; }

        /// <summary>The seconds of a week: Time lies below it.</summary>
        public const int FieldTimeMax = 604800;
    }
}
