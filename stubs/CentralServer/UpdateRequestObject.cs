// Stand-in for the central server client library's UpdateRequestObject: one create, update or delete
// in an UpdateRequest; the cookie names it in the result.
using System.Threading;

namespace CentralServer
{
    public class UpdateRequestObject
    {
        static int _lastCookie;

        public UpdateRequestObject()
        {
            Cookie = Interlocked.Increment(ref _lastCookie);
        }

        public UpdateRequestObject(RequestOperationType operationType, ICSObject csObject)
            : this()
        {
            OperationType = operationType;
            CSObject = csObject;
        }

        public RequestOperationType OperationType { get; set; }

        public ICSObject CSObject { get; set; }

        public int Cookie { get; set; }
    }
}
