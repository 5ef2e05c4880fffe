// Stand-in for the central server client library's object of the None kind (the "no object" entry of the kind list).
namespace CentralServer
{
    public class NoneObject : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.None; } }
    }
}
