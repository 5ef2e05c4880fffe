// Stand-in for the client library's vendor keys: the vendor ids of the builds that offer the free
// full-HD licence request (the licence wizard compares the installed product's vendor with them).
namespace CentralServer
{
    public static class VendorKeyManager
    {
        public const Vendors VendorKey = Vendors.FINF;

        public const Vendors VendorKeyRensalor = Vendors.Rensalor;
    }
}
