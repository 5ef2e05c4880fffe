using System;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.BetterWfHost
{
    /// <summary>Raised when a host's scene resources are (re)made for its render target: the place to load bitmaps.</summary>
    public class InitializingResourcesEventArgs : EventArgs
    {
        public InitializingResourcesEventArgs(ISceneResources resources, RenderTarget renderTarget)
        {
            Resources = resources;
            RenderTarget = renderTarget;
        }

        public ISceneResources Resources { get; private set; }

        public RenderTarget RenderTarget { get; private set; }
    }
}
