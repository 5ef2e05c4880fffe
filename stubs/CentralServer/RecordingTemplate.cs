// Stand-in for the central server client library's RecordingTemplate: a recording template (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class RecordingTemplate : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.RecordingTemplate; } }
    }
}
