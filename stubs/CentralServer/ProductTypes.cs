// Stand-in for the central server client library's ProductTypes: the product installed with the local server.
namespace CentralServer
{
    public enum ProductTypes
    {
        Undefined = 0,
        CentralServer = 1,
        Evidence = 2,
        GlobalScanningServer = 3,
        GlobalServer = 4,
        LocalScanningServer = 5,
        LocalSiteServer = 6,
        Naming = 7,
        SYS_PT_DEMO = 8,
        SYS_PT_LE = 9,
        UpdateService = 10,
        Standalone = 11,
        CYNOTEC = 12,
        CYNOTECCoreLicense = 13,
        ActivityTrackerSetting = 14,
    }
}
