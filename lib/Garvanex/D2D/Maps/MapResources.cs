/*
 * Holds the Direct2D objects a map scene is drawn with, on top of the brushes and text format of
 * SceneResourcesBase. UpdateBitmaps turns GDI+ bitmaps into Direct2D bitmaps keyed by name. It
 * first disposes the previous set, so the dictionary holds only the bitmaps of the latest call.
 * Initialize also lays out the attribution text. Release disposes the bitmaps and that layout
 * before the base resources.
 */
using System.Collections.Generic;
using System.Drawing;

using Garvanex.Maps.GeoMap;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using Bitmap = System.Drawing.Bitmap;
using D2DBitmap = SharpDX.Direct2D1.Bitmap;
using Factory = SharpDX.DirectWrite.Factory;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// What a map scene is drawn with: its icons and background as Direct2D bitmaps, the tile source of a geographic
    /// map and the layout of its attribution text.
    /// </summary>
    public class MapResources : SceneResourcesBase
    {
        /// <summary>
        /// Owned here: ReleaseBitmaps disposes every bitmap in it.
        /// </summary>
        private readonly Dictionary<string, D2DBitmap> _bitmaps = new Dictionary<string, D2DBitmap>();
        private Factory _directWriteFactory;

        public SlippyMapData SlippyMapData { get; set; }

        /// <summary>The laid-out attribution text; null before the resources are made.</summary>
        public TextLayout AttributionTextLayout { get; private set; }

        public IDictionary<string, D2DBitmap> Bitmaps
        {
            get { return _bitmaps; }
        }

        public override void Initialize(RenderTarget renderTarget, Factory directWriteFactory)
        {
            base.Initialize(renderTarget, directWriteFactory);
            _directWriteFactory = directWriteFactory;
            // The layout needs the TextFormat made by the base call above, so that call must come
            // first. Without a factory there is no attribution layout.
            if (directWriteFactory != null && TextFormat != null)
            {
                // The layout box is 1000 × 50 DIPs.
                AttributionTextLayout = new TextLayout(directWriteFactory, new Attribution().Title, TextFormat, 1000f, 50f);
            }
        }

        /// <summary>Replaces the bitmaps with <paramref name="bitmapSources"/>, made for <paramref name="renderTarget"/>.</summary>
        public void UpdateBitmaps(RenderTarget renderTarget, IDictionary<string, Bitmap> bitmapSources)
        {
            // The old bitmaps are released even when an argument is null, so such a call just
            // empties the set.
            ReleaseBitmaps();
            if (renderTarget == null || bitmapSources == null)
            {
                return;
            }
            foreach (var source in bitmapSources)
            {
                // The System.Drawing source bitmaps are not disposed here.
                _bitmaps[source.Key] = ToD2DBitmap(renderTarget, source.Value);
            }
        }

        public override void Release()
        {
            ReleaseBitmaps();
            if (AttributionTextLayout != null)
            {
                AttributionTextLayout.Dispose();
                AttributionTextLayout = null;
            }
            _directWriteFactory = null;
            base.Release();
        }

        private void ReleaseBitmaps()
        {
            foreach (var bitmap in _bitmaps.Values)
            {
                bitmap.Dispose();
            }
            _bitmaps.Clear();
        }

        private static D2DBitmap ToD2DBitmap(RenderTarget renderTarget, Bitmap bitmap)
        {
            var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Locking as 32bpp premultiplied ARGB puts the bytes in memory in B, G, R, A order,
            // which matches the B8G8R8A8 premultiplied format below.
            var data = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            try
            {
                var properties = new BitmapProperties(new SharpDX.Direct2D1.PixelFormat(SharpDX.DXGI.Format.B8G8R8A8_UNorm, AlphaMode.Premultiplied));
                // The buffer length is stride times height: a 100 × 50 image with stride 400 gives
                // 20000 bytes.
                return new D2DBitmap(renderTarget, new SharpDX.Size2(bitmap.Width, bitmap.Height), new SharpDX.DataPointer(data.Scan0, data.Stride * data.Height), data.Stride, properties);
            }
            finally
            {
                // In a finally block, so the bits are unlocked even when making the Direct2D
                // bitmap throws.
                bitmap.UnlockBits(data);
            }
        }
    }
}
