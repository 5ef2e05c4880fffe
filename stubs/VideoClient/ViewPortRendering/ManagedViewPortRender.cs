// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the drawing side of a view port, which calls its handler to draw over the video.
using System;

namespace ViewPortRendering
{
    public class ManagedViewPortRender : IDisposable
    {
        public IManagedViewPortRenderHandler Handler { get; private set; }

        public void SetManagedViewPortRenderHandler(IManagedViewPortRenderHandler handler)
        {
            Handler = handler;
        }

        public void RequestRendering()
        {
        }

        public void Dispose()
        {
            Handler = null;
        }
    }
}
