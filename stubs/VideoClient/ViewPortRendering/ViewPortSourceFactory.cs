// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// makes view port sources. There is no engine to play channels, so it refuses.
using System;
using Quanelin;

namespace ViewPortRendering
{
    public class ViewPortSourceFactory
    {
        public ViewPortSourceFactory(ResourceManager resourceManager)
        {
        }

        public ViewPortSource CreateChannelViewPort(Channel channel, IManagedViewPortNotificationHandler handler, out ManagedViewPortRender render)
        {
            throw new NotSupportedException("No video renderer can be created: the native video engine is not available on this machine.");
        }

        public static ViewPortSource CreateCustomViewPort(out ManagedViewPortRender render)
        {
            throw new NotSupportedException("No video renderer can be created: the native video engine is not available on this machine.");
        }
    }
}
