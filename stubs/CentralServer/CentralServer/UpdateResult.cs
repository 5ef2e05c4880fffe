// Stands in for the central server client library's update answer (CentralServer.UpdateResult).
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>ErrorCode 0 is success; Map gives the server id of each object created, by its client id.</summary>
    public class UpdateResult
    {
        public UpdateResult()
        {
            Map = new Dictionary<int, int>();
        }

        public int ErrorCode { get; set; }

        public Dictionary<int, int> Map { get; private set; }

        public object Cookie { get; set; }
    }
}
