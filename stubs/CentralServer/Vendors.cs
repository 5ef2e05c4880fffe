// Stand-in for the central server client library's Vendors: vendor ids of the product build.
namespace CentralServer
{
    public enum Vendors
    {
        Unknown = 0,
        Axis = 1,
        FINF = 2,
        LREC = 3,
        TorvonorVendorId = 4,
        Rensalor = 5,
    }
}
