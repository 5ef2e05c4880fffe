// Stand-in for the central server client library's DeviceMotionRegion: a motion-detection region of a device (the client's kind catalogue lists it; no page edits it).
namespace CentralServer
{
    public class DeviceMotionRegion : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DeviceMotionRegion; } }
    }
}
