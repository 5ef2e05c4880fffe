/*
 * Gives typed access to the configuration migration's localized strings. A ResourceManager is
 * created on first use over this assembly's resources, and each property looks its key up in the
 * culture set through Culture.
 */
namespace Garvanex.Migration.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>The strings of the configuration migration (Resources.resx beside this file).</summary>
    public class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager {
            get {
                // Created on the first read and reused afterwards; the base name must match the
                // embedded resource's name, or every lookup fails with
                // MissingManifestResourceException.
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Garvanex.Migration.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes each lookup use the current thread's UI culture; setting it
        /// makes every property below use that culture instead.
        /// </summary>
        public static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string MigrationViewModel_ApplyChanges_Message_Format {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Message_Format", resourceCulture); }
        }

        public static string MigrationViewModel_ApplyChanges_Proceed_Caption {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Proceed_Caption", resourceCulture); }
        }

        public static string MigrationViewModel_ApplyChanges_Proceed_Question {
            get { return ResourceManager.GetString("MigrationViewModel_ApplyChanges_Proceed_Question", resourceCulture); }
        }

        /// <summary>
        /// MigrationManager.GetMessages formats this with a kind's display name first and then the
        /// count of selected objects of that kind.
        /// </summary>
        public static string MigrationManager_Message_Format {
            get { return ResourceManager.GetString("MigrationManager_Message_Format", resourceCulture); }
        }

        /// <summary>
        /// Used as the import list dialog's caption by MigrationObjectsViewModel's constructor.
        /// </summary>
        public static string MigrationObjectsViewModel_Caption {
            get { return ResourceManager.GetString("MigrationObjectsViewModel_Caption", resourceCulture); }
        }
    }
}
