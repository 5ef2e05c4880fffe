namespace Garvanex.Shell.Properties {
    // The data source profile editor's messages (their keys were missing from the nine Resources parts).
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to The regular expression is not valid..
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_ValidateRegexp_ErrorInRegexp {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_ValidateRegexp_ErrorInRegexp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must not contain {1}..
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_Validate_TransactionStart_Contains_TransactionEnd {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_Validate_TransactionStart_Contains_TransactionEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} must not be part of {0}..
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Is_Part_Of_TransactionStart {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Is_Part_Of_TransactionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} must differ from {0}..
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Equals_TransactionStart {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Equals_TransactionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select file.
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Select_file {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Select_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files (*.*)|*.*.
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files {
            get {
                return ResourceManager.GetString("DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files", resourceCulture);
            }
        }
    }
}
