using System;
using SharpDX.Direct2D1;
using Factory = SharpDX.DirectWrite.Factory;

namespace Garvanex.D2D
{
    /// <summary>The Direct2D brushes, fonts and bitmaps a renderer draws with, made for one render target.</summary>
    public interface ISceneResources : IDisposable
    {
        void Initialize(RenderTarget renderTarget, Factory directWriteFactory);

        void Release();
    }
}
