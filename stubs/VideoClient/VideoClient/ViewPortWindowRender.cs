// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the Direct2D renderer that draws view ports into a window. No renderer can be created on this machine, so
// the constructor throws (callers check with VideoHostManager.CheckVideoRendererCreation first).
using System;

namespace VideoClient
{
    public class ViewPortWindowRender : IDisposable
    {
        public ViewPortWindowRender()
        {
            throw new NotSupportedException("No video renderer can be created: the native video engine is not available on this machine.");
        }

        public void Initialize(IntPtr windowHandle)
        {
        }

        public void UpdateViewPorts(ViewPorts viewPorts)
        {
        }

        public void UpdateViewPortSources(ViewPortSources sources)
        {
        }

        public void Resize(int width, int height)
        {
        }

        public void Dispose()
        {
        }
    }
}
