//------------------------------------------------------------------------------
// Strongly typed access to Data/Properties/Resources.resx (the shared data layer's strings),
// written in the form the resource designer generates.
//------------------------------------------------------------------------------

namespace Garvanex.Data.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Garvanex.Data.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string CSObjectTypes_NoneResource_Name {
            get {
                return ResourceManager.GetString("CSObjectTypes_NoneResource_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default storage.
        /// </summary>
        public static string ServerStorage_Default {
            get {
                return ResourceManager.GetString("ServerStorage_Default", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configuration database upgrade.
        /// </summary>
        public static string ServerSetupWizardViewModel_Initialize_Database_upgrade {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_Initialize_Database_upgrade", resourceCulture);
            }
        }
    }
}
