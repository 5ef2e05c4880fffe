// Stand-in for the central server client library's DomainResourceUpdatingEventArgs: the domain's resources (channels, devices) were read or changed.
using System.Collections.Generic;

namespace Quanelin
{
    public class DomainResourceUpdatingEventArgs : System.EventArgs
    {
        public List<int> ResourceIds { get; set; } = new List<int>();
    }
}
