// Stand-in for the central server client library's EventTypes: the kinds of events the server raises.
// The console names some kinds twice: the event editor under its own name, its source table
// (ServerModelHelpers.EventTypeMap) under an older one; such names are one value (declared in the
// order in which the editor's name is the one Mono's ToString gives).
namespace CentralServer
{
    public enum EventTypes
    {
        Unknown = 0,
        /// <summary>An external service's (e.g. an access-control system's) event on a channel.</summary>
        Cosec = ExternalServiceEvent,
        ExternalServiceEvent = 1,
        ExternalService = ExternalServiceEvent,
        DeviceHealthDegraded = 2,
        DeviceHealthNotDegraded = 3,
        /// <summary>A digital (alarm) input of a channel's device.</summary>
        DigitalInputInactive = DigitalInputEvent,
        Emergency = DigitalInputEvent,
        DigitalInputEvent = 4,
        MediaDatabaseFull = 9,
        MediaDatabaseMounted = 10,
        MediaDatabasePathMissing = 11,
        /// <summary>A video-analytics rule of a channel.</summary>
        VcaEvent = 12,
        MotionDetection = VcaEvent,
        MotionDetectionVA = 13,
        MotionEnd = 14,
        MotionIdle = 15,
        MotionStart = 16,
        RecordingError = 17,
        RecordingSchedule = 18,
        /// <summary>An event raised on a schedule (optionally for a channel).</summary>
        ScheduledId = ScheduledEvent,
        ScheduledEvent = 19,
        SpecificRecordingSchedule = ScheduledEvent,
        UserDefined = 22,
        VideoLost = 24,
    }
}
