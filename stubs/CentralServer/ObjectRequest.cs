// Stand-in for the central server client library's ObjectRequest: "give me every object of these
// types" (a list of ObjectVersion).
using System.Collections.Generic;

namespace CentralServer
{
    public class ObjectRequest : List<ObjectVersion>
    {
    }
}
