namespace Garvanex.Shell.Properties {
    // Strings of detail views whose keys were missing from the nine Resources parts (data source profile messages,
    // the pages written for the send-mail, run-program and unknown actions).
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
        
        /// <summary>
        ///   Looks up a localized string similar to No attachment.
        /// </summary>
        public static string Lookups_MailAttachmentModes_None {
            get {
                return ResourceManager.GetString("Lookups_MailAttachmentModes_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot of the target channel.
        /// </summary>
        public static string Lookups_MailAttachmentModes_Snapshot {
            get {
                return ResourceManager.GetString("Lookups_MailAttachmentModes_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string ActionDetailView_Title_Caption {
            get {
                return ResourceManager.GetString("ActionDetailView_Title_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        public static string RunProgramActionDetailView_FilePath_Caption {
            get {
                return ResourceManager.GetString("RunProgramActionDetailView_FilePath_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arguments.
        /// </summary>
        public static string RunProgramActionDetailView_Arguments_Caption {
            get {
                return ResourceManager.GetString("RunProgramActionDetailView_Arguments_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window.
        /// </summary>
        public static string RunProgramActionDetailView_WindowMode_Caption {
            get {
                return ResourceManager.GetString("RunProgramActionDetailView_WindowMode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This kind of action is not known to this console; only its title can be changed..
        /// </summary>
        public static string UnknownActionDetailView_Description {
            get {
                return ResourceManager.GetString("UnknownActionDetailView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (none).
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
    }
}
