// Stands in for the central server client library's licence editions (CentralServer.LicenseTypes).
namespace CentralServer
{
    public enum LicenseTypes
    {
        Unknown = 0,
        Free,
        Standalone,
        Global,
        SmallBusiness,
        Enterprise,
        Subscription,
        Netparam,
        SmartCYNOTEC
    }
}
