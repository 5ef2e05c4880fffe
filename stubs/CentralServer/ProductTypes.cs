// Stand-in for the central server client library's ProductTypes: the product installed with the local server.
// The central server is named in four ways: by the wizards program's licence management (SYS_PT_DEMO), the
// console's About (GlobalServer, also the archive migration's) and licence banner (CYNOTEC), and its system
// upgrade (CentralServer); one value.
namespace CentralServer
{
    public enum ProductTypes
    {
        Undefined = 0,
        Evidence = 2,
        GlobalScanningServer = 3,
        LocalScanningServer = 5,
        LocalSiteServer = 6,
        Naming = 7,
        SYS_PT_DEMO = 8,
        CentralServer = SYS_PT_DEMO,
        GlobalServer = SYS_PT_DEMO,
        CYNOTEC = SYS_PT_DEMO,
        SYS_PT_LE = 9,
        UpdateService = 10,
        Standalone = 11,
        CYNOTECCoreLicense = 13,
        ActivityTrackerSetting = 14,
    }
}
