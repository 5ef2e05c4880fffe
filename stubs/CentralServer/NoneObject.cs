// Stand-in for the central server client library's NoneObject: the object of the kind None, which stands for "no object" (the client's kind catalogue lists the kind with a model type).
namespace CentralServer
{
    public class NoneObject : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.None; } }
    }
}
