// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the engine's shared rendering resources.
using System;

namespace Quanelin
{
    public class ResourceManager : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
