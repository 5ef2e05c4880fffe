// Stand-in for the central server client library's ProductType: the product names Garvanex.Shell compares the
// local server's product type (a ProductTypes value) with.
namespace CentralServer
{
    public static class ProductType
    {
        public const ProductTypes GlobalServer = ProductTypes.GlobalServer;

        public const ProductTypes Standalone = ProductTypes.Standalone;

        public const ProductTypes CYNOTEC = ProductTypes.CYNOTEC;

        public const ProductTypes CYNOTECCoreLicense = ProductTypes.CYNOTECCoreLicense;

        public const ProductTypes ActivityTrackerSetting = ProductTypes.ActivityTrackerSetting;
    }
}
