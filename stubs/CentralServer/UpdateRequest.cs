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
    }
}
