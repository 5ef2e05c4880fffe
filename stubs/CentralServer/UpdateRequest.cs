// Stand-in for the central server client library's UpdateRequest: a batch of changes applied all or
// nothing.
using System.Collections.Generic;

namespace CentralServer
{
    public class UpdateRequest
    {
        public UpdateRequest()
        {
            UpdateRequestObjects = new List<UpdateRequestObject>();
        }

        public List<UpdateRequestObject> UpdateRequestObjects { get; private set; }

        public void UpdateObjects(IEnumerable<ICSObject> objects)
        {
            foreach (var csObject in objects)
                UpdateRequestObjects.Add(new UpdateRequestObject(csObject.IsNew() ? RequestOperationType.New : RequestOperationType.Update, csObject));
        }
    }
}
