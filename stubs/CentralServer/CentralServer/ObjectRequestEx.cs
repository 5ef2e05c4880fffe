// Stands in for the central server client library's object read request (CentralServer.ObjectRequestEx).
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>Asks for every object of the listed kinds; Resources, when not empty, narrows it to those ids.</summary>
    public class ObjectRequestEx
    {
        public ObjectRequestEx()
        {
            ObjectTypes = new List<CSObjectTypes>();
            Resources = new List<int>();
        }

        public List<CSObjectTypes> ObjectTypes { get; set; }

        public List<int> Resources { get; set; }
    }
}
