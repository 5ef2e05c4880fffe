// Stand-in for the central server client library's CfgUpdResultCode: the result of applying configuration to a device.
namespace CentralServer
{
    public enum CfgUpdResultCode
    {
        OK = 0,
        Pending = 1,
        Failed = 2,
    }
}
