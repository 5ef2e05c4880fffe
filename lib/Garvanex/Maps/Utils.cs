using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;

namespace Garvanex.Maps
{
    public static class Utils
    {
        /// <summary>
        /// The bitmaps a map scene draws: the icons its items name (from <paramref name="bitmapCache"/>) and the images
        /// in <paramref name="binaryData"/> (such as the background), by name. Unknown icons and unreadable images are
        /// left out.
        /// </summary>
        public static IDictionary<string, Bitmap> GetBitmapSources(this D2D.Maps.MapData scene, MapResources resources,
            IList<BinaryData> binaryData, IDictionary<string, Bitmap> bitmapCache)
        {
            var result = new Dictionary<string, Bitmap>();
            if (scene != null && bitmapCache != null)
            {
                foreach (var iconId in scene.GetAllItems().Select(x => x.IconId).Where(x => x != null).Distinct())
                {
                    Bitmap bitmap;
                    if (bitmapCache.TryGetValue(iconId, out bitmap))
                    {
                        result[iconId] = bitmap;
                    }
                }
            }
            if (binaryData != null)
            {
                foreach (var data in binaryData.Where(x => x != null && x.Data != null && x.Data.Length > 0))
                {
                    try
                    {
                        using (var stream = new MemoryStream(data.Data))
                        using (var image = Image.FromStream(stream))
                        {
                            result[data.Name ?? string.Empty] = new Bitmap(image);
                        }
                    }
                    catch (System.ArgumentException)
                    {
                    }
                }
            }
            return result;
        }
    }
}
