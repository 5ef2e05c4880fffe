/*
 * Gives typed access to the bitmaps in the wizards assembly's Images resource; every bitmap getter
 * looks up its key, under Culture, through one shared ResourceManager.
 */
namespace Garvanex.Wizards.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The pictures of the wizards' pages (Properties/Images.resx).
    /// </summary>
    public static class Images
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                // Built on first access and reused by every later lookup.
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("Garvanex.Wizards.Properties.Images", typeof(Images).Assembly);
                return _resourceManager;
            }
        }

        /// <summary>
        /// While null, lookups use the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        public static Bitmap bg_275_registration
        {
            // GetObject returns null for a missing key, so the getter then returns null instead of
            // throwing.
            get { return (Bitmap)ResourceManager.GetObject("bg_275_registration", Culture); }
        }

        public static Bitmap bg_275_setup
        {
            get { return (Bitmap)ResourceManager.GetObject("bg_275_setup", Culture); }
        }

        public static Bitmap icon_16_question
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_16_question", Culture); }
        }
    }
}
