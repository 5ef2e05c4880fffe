// Stands in for one change of an update request (CentralServer.UpdateRequestObject).
namespace CentralServer
{
    public class UpdateRequestObject
    {
        public UpdateRequestObject(RequestOperationType operationType, ICSObject csObject)
        {
            OperationType = operationType;
            CSObject = csObject;
        }

        public RequestOperationType OperationType { get; private set; }

        public ICSObject CSObject { get; private set; }

        public object Cookie { get; set; }
    }
}
