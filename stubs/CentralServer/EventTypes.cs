// Stand-in for the central server client library's EventTypes: the kinds of events the server raises.
namespace CentralServer
{
    public enum EventTypes
    {
        Unknown = 0,
        Cosec = 1,
        DeviceHealthDegraded = 2,
        DeviceHealthNotDegraded = 3,
        DigitalInputEvent = 4,
        DigitalInputInactive = 5,
        Emergency = 6,
        ExternalService = 7,
        ExternalServiceEvent = 8,
        MediaDatabaseFull = 9,
        MediaDatabaseMounted = 10,
        MediaDatabasePathMissing = 11,
        MotionDetection = 12,
        MotionDetectionVA = 13,
        MotionEnd = 14,
        MotionIdle = 15,
        MotionStart = 16,
        RecordingError = 17,
        RecordingSchedule = 18,
        ScheduledEvent = 19,
        ScheduledId = 20,
        SpecificRecordingSchedule = 21,
        UserDefined = 22,
        VcaEvent = 23,
        VideoLost = 24,
    }
}
