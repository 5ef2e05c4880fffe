// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a live channel of a domain (never created here, see Domain.CreateChannel).
using System;

namespace Quanelin
{
    public class Channel : IDisposable
    {
        internal Channel(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public SubstreamMode SubstreamMode { get; private set; }

        public void SetSubstreamMode(SubstreamMode mode)
        {
            SubstreamMode = mode;
        }

        public void Dispose()
        {
        }
    }
}
