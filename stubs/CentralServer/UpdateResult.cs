// Stand-in for the central server client library's UpdateResult: the outcome of an UpdateRequest: 0 or
// the error code with the cookie of the failing object, and the ids given to new objects.
using System.Collections.Generic;

namespace CentralServer
{
    public class UpdateResult
    {
        public UpdateResult()
        {
            Map = new Dictionary<int, int>();
        }

        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public int Cookie { get; set; }

        /// <summary>Temporary (client) id of each created object to the id the server gave it.</summary>
        public Dictionary<int, int> Map { get; private set; }

        public bool IsSuccess
        {
            get { return ErrorCode == 0; }
        }
    }
}
