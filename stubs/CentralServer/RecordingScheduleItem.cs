// Stand-in for the central server client library's RecordingScheduleItem: one span of a recording schedule with the profile used in it.
namespace CentralServer
{
    public class RecordingScheduleItem : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingScheduleItem; } }

        public int ResourceId { get; set; }

        public int RecordingProfileResourceId { get; set; }

        public int Time { get; set; }

        /// <summary>The length of the week the Time seconds run over.</summary>
        public const int FieldTimeMax = 604800;
    }
}
