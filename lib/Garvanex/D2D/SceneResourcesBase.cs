/*
 * Holds the device-dependent drawing objects shared by renderers. Brushes are cached by colour and
 * made on first use against the render target given to Initialize. One 12-point Segoe UI text
 * format is made when a DirectWrite factory is given. Release disposes all of these and forgets
 * the target, so IsInitialized turns false; Dispose only calls Release.
 */
using System.Collections.Generic;
using SharpDX.Direct2D1;
using Factory = SharpDX.DirectWrite.Factory;
using TextFormat = SharpDX.DirectWrite.TextFormat;

namespace Garvanex.D2D
{
    /// <summary>Base of the scene resources: a solid brush per colour and one text format, made per render target.</summary>
    public class SceneResourcesBase : ISceneResources
    {
        /// <summary>
        /// One brush per colour, reused across frames until Release.
        /// </summary>
        private readonly Dictionary<SharpDX.Color, SolidColorBrush> _brushes = new Dictionary<SharpDX.Color, SolidColorBrush>();

        public RenderTarget RenderTarget { get; private set; }

        public TextFormat TextFormat { get; private set; }

        public bool IsInitialized
        {
            get { return RenderTarget != null; }
        }

        public virtual void Initialize(RenderTarget renderTarget, Factory directWriteFactory)
        {
            RenderTarget = renderTarget;
            if (directWriteFactory != null)
            {
                // Made only when a factory is given, which is why drawing code checks TextFormat
                // for null.
                TextFormat = new TextFormat(directWriteFactory, "Segoe UI", 12f);
            }
        }

        public SolidColorBrush GetBrush(SharpDX.Color color)
        {
            SolidColorBrush brush;
            if (!_brushes.TryGetValue(color, out brush))
            {
                // Needs Initialize first, because the brush is made for RenderTarget.
                brush = new SolidColorBrush(RenderTarget, color);
                _brushes[color] = brush;
            }
            return brush;
        }

        public virtual void Release()
        {
            foreach (var brush in _brushes.Values)
            {
                brush.Dispose();
            }
            _brushes.Clear();
            if (TextFormat != null)
            {
                TextFormat.Dispose();
                TextFormat = null;
            }
            // Clearing the target marks the resources uninitialized; they must be initialized
            // again before the next use.
            RenderTarget = null;
        }

        public void Dispose()
        {
            Release();
        }
    }
}
