// Stand-in for the central server client library's MotionDetectorModes: how a channel detects motion.
namespace CentralServer
{
    public enum MotionDetectorModes
    {
        None = 0,
        Disabled = 1,
        Off = 2,
        Hardware = 3,
        SoftwareHighAccuracy = 4,
        SoftwareHighPerformance = 5,
        SoftwareHighActivity = 6,
        SoftwareHighPrecision = 7,
        SoftwareHA = 8,
        HP = 9,
        OnAndOff = 10,
        CameraAnalyticsAlert = 11,
        HumanBody = 12,
        LostMotion = 13,
        ServerDetectsMotionAlert = 14,
        Value = 15,
    }
}
