// Stand-in for the client library's Quanelin.Domains: the set of video domains (server connections for
// live video) a client holds.
using System;
using System.Collections.Generic;

namespace Quanelin
{
    public class Domains : IDisposable
    {
        readonly Dictionary<Guid, Domain> _domains = new Dictionary<Guid, Domain>();

        /// <summary>The domain with this id, created on first request.</summary>
        public Domain AddDomainEx(Guid id)
        {
            lock (_domains)
            {
                Domain domain;
                if (!_domains.TryGetValue(id, out domain))
                {
                    domain = new Domain(id);
                    _domains.Add(id, domain);
                }
                return domain;
            }
        }

        public void Dispose()
        {
            lock (_domains)
            {
                foreach (var domain in _domains.Values)
                    domain.Dispose();
                _domains.Clear();
            }
        }
    }
}
