// Stand-in for the central server client library's LicenseTypes: the licence editions.
namespace CentralServer
{
    public enum LicenseTypes
    {
        Unknown = 0,
        Free = 1,
        Enterprise = 2,
        Global = 3,
        Netparam = 4,
        SmallBusiness = 5,
        SmartCYNOTEC = 6,
        Standalone = 7,
        Subscription = 8,
    }
}
