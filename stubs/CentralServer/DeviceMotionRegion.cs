// Stand-in for the central server client library's DeviceMotionRegion: a motion region of a device (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class DeviceMotionRegion : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DeviceMotionRegion; } }
    }
}
