// Stand-in for the client library's CentralServerClient.ResourceManager: the shared resources (decoders,
// buffers) the video renderer draws with. Quanelin.ResourceManager is one. The stand-in allocates none.
using System;

namespace CentralServerClient
{
    public class ResourceManager : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
