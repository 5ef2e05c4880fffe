// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the domain list. A domain connects to no video server and reports the connection as refused.
using System;
using System.Collections.Generic;

namespace Quanelin
{
    public class Domains : IDisposable
    {
        private readonly List<Domain> _domains = new List<Domain>();

        public Domain AddDomainEx(Guid id)
        {
            var domain = new Domain(id);
            _domains.Add(domain);
            return domain;
        }

        public void Dispose()
        {
            foreach (var domain in _domains)
                domain.Dispose();
            _domains.Clear();
        }
    }
}
