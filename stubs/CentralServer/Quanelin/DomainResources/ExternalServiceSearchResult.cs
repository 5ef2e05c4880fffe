// Stand-in for the central server client library's ExternalServiceSearchResult: the answer of an external-service search.
using System.Collections.Generic;

namespace Quanelin.DomainResources
{
    public class ExternalServiceSearchResult
    {
        public int ServiceId { get; set; }

        public List<string> Items { get; set; } = new List<string>();
    }
}
