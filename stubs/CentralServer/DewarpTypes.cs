// Stand-in for the central server client library's DewarpTypes: the fisheye dewarping a channel uses.
namespace CentralServer
{
    public enum DewarpTypes
    {
        DISABLED = 0,
        FISHEYE_DEWARP = 1,
        PANAMORPH_DEWARP = 2,
        FishEye = FISHEYE_DEWARP,
    }
}
