// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the callbacks a view port makes to draw over its video with Direct2D (native pointers).
using System;
using System.Windows;

namespace ViewPortRendering
{
    public interface IManagedViewPortRenderHandler
    {
        void OnRenderInitialize(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr);

        bool OnPreRender(IntPtr renderingTarget, Rect rect);

        bool OnRender(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr, Rect rect);

        void OnRenderDeinitialize();

        void OnSetBackgroundColor(float r, float g, float b);

        void OnSetDPtzPosition(PtzPosition position);

        PtzPosition OnGetDPtzPosition();
    }
}
