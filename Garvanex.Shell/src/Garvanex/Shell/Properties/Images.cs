// The icon table of the shell (its .resx holds blank placeholder art).
namespace Garvanex.Shell.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Gives typed access to the bitmaps in the assembly's Garvanex.Shell.Properties.Images
    /// resources. Each property looks up its own key through the shared ResourceManager with the
    /// culture held in Culture.
    /// </summary>
    public class Images {
        /// <summary>
        /// Created on the first read of ResourceManager and reused after that.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which GetObject takes to mean the current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    // The base name must match the embedded resource's manifest name, otherwise
                    // the first lookup throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("Garvanex.Shell.Properties.Images", typeof(Images).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture {
            // Static, so a new culture applies to every later read of every property.
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap bg_150_alert {
            get {
                // The cast gives null when no entry has this key, and throws InvalidCastException
                // when the entry is not a Bitmap.
                return (System.Drawing.Bitmap)ResourceManager.GetObject("bg_150_alert", resourceCulture);
            }
        }

        /// <summary>
        /// The key must match the .resx entry name exactly, because lookups are case-sensitive.
        /// </summary>
        public static System.Drawing.Bitmap bg_150_info {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("bg_150_info", resourceCulture);
            }
        }

        /// <summary>
        /// No property caches its result; each read performs a new lookup.
        /// </summary>
        public static System.Drawing.Bitmap icon_16_add {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_add", resourceCulture);
            }
        }

        /// <summary>
        /// This entry is separate from icon_16_yellow_alert and icon_32_alert; a missing one reads
        /// as null without affecting the others.
        /// </summary>
        public static System.Drawing.Bitmap icon_16_alert {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_alert", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_assign {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_assign", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_data_source {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_data_source", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_data_source_profile {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_data_source_profile", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_delete {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_delete", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_details {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_details", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_devices {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_devices", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_dewarp {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_dewarp", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_directory {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_directory", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_exit_organization {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_exit_organization", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_key {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_key", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_motion_detector {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_motion_detector", resourceCulture);
            }
        }

        /// <summary>
        /// The move_down and move_up entries are separate keys, so either can be absent on its own.
        /// </summary>
        public static System.Drawing.Bitmap icon_16_move_down {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_move_down", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_move_up {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_move_up", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_organizations {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_organizations", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_refresh {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_refresh", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_reset {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_reset", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_shared_channel {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_shared_channel", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_storage {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_storage", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_user_group {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_user_group", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_users {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_users", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap icon_16_yellow_alert {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_yellow_alert", resourceCulture);
            }
        }

        /// <summary>
        /// Shares nothing with icon_16_alert except its name stem; each is looked up by its own
        /// key.
        /// </summary>
        public static System.Drawing.Bitmap icon_32_alert {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_alert", resourceCulture);
            }
        }

        /// <summary>
        /// The plain key of a set of four (plain, _Press, _RollOver, _disabled), each a separate
        /// entry under its own key.
        /// </summary>
        public static System.Drawing.Bitmap icon_32_forward {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward", resourceCulture);
            }
        }

        /// <summary>
        /// The key's casing, with a capital P, must be kept for the lookup to find the entry.
        /// </summary>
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

        /// <summary>
        /// Unlike _Press and _RollOver, this suffix is lower case, and the key must stay that way.
        /// </summary>
        public static System.Drawing.Bitmap icon_32_forward_disabled {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_32_forward_disabled", resourceCulture);
            }
        }

        /// <summary>
        /// First of the back set, which has the same four suffixes as the forward set, each with
        /// its own key.
        /// </summary>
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

        /// <summary>
        /// As with the forward set, a missing variant returns null while the others still load.
        /// </summary>
        public static System.Drawing.Bitmap icon_48_back_disabled {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_48_back_disabled", resourceCulture);
            }
        }
    }
}
