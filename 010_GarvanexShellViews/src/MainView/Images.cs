// The main window's icons (AboutView's designer names this class); they live in the shell's icon table
// (Garvanex.Shell.Properties.Images.resx, placeholder art).
namespace Garvanex.Shell.Views.MainView {
    using System.Globalization;
    using System.Resources;

    public class Images {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Garvanex.Shell.Properties.Images", typeof(Images).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap bg_150_info {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("bg_150_info", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_alert {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_alert", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_details {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_details", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_directory {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_directory", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_refresh {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_refresh", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_32_forward {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_32_forward_Press {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward_Press", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_32_forward_RollOver {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward_RollOver", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_32_forward_disabled {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward_disabled", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_48_back {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_48_back", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_48_back_Press {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_48_back_Press", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_48_back_RollOver {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_48_back_RollOver", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_48_back_disabled {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_48_back_disabled", resourceCulture);
            }
        }
    }
}
