// Stands in for the central server client library's update request (CentralServer.UpdateRequest).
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

        public object Cookie { get; set; }
    }
}
