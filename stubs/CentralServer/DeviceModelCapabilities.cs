// Stand-in for the central server client library's DeviceModelCapabilities: what a device model can do (flags).
// Two capabilities are named two ways each: a device reached at a host and port (the devices table reads IpAddress,
// the channels table NetworkAddress) and one configured in a browser (the device's network page reads
// HttpConfiguration, the channel's configuration page SupportsHttpConfig); each is one flag.
using System;

namespace CentralServer
{
    [Flags]
    public enum DeviceModelCapabilities
    {
        None = 0,
        Analog = 0x1,
        Analytics = 0x2,
        Attached = 0x4,
        ContactCloser = 0x8,
        Dikey = 0x10,
        DriverDiscovered = 0x20,
        EdgeRecording = 0x40,
        EdgeRecordingFeature = 0x80,
        EdgeStorage = 0x100,
        HardwareMotionDetector = 0x200,
        HttpConfiguration = 0x400,
        IpAddress = 0x800,
        Is8000Encoder = 0x1000,
        IsNVR = 0x2000,
        IsNetworkDevice = 0x4000,
        IsSystemDevice = 0x8000,
        IsVirtual = 0x10000,
        MicroBridge = 0x20000,
        Network = 0x40000,
        NetworkAddress = IpAddress,
        NetworkUtility = 0x100000,
        OfflineFallback = 0x200000,
        Printer = 0x400000,
        RequireHostParentOrNoParent = 0x800000,
        RunsReplication = 0x1000000,
        StreamingSupported = 0x2000000,
        SupportsHttpConfig = HttpConfiguration,
        Virtual = 0x8000000,
        WithoutSoftwareMotionDetector = 0x10000000,
    }
}
