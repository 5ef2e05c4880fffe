//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (written in the form the resource
// designer generates).
//------------------------------------------------------------------------------

namespace Garvanex.Wizards.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garvanex.Wizards.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Info text.
        /// </summary>
        public static string ActivateOfflineActivatingView_InfoText {
            get {
                return ResourceManager.GetString("ActivateOfflineActivatingView_InfoText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Offline Activating.
        /// </summary>
        public static string ActivateOfflineActivatingView_StepName {
            get {
                return ResourceManager.GetString("ActivateOfflineActivatingView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Offline Edit.
        /// </summary>
        public static string ActivateOfflineEditView_StepName_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineEditView_StepName_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade: Activate Offline Edit.
        /// </summary>
        public static string ActivateOfflineEditView_StepName_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineEditView_StepName_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart caption is not ugrade.
        /// </summary>
        public static string ActivateOfflineFailedView_RestartCaption_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineFailedView_RestartCaption_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart caption is ugrade.
        /// </summary>
        public static string ActivateOfflineFailedView_RestartCaption_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineFailedView_RestartCaption_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Offline Failed.
        /// </summary>
        public static string ActivateOfflineFailedView_StepName_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineFailedView_StepName_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade: Activate Offline Failed.
        /// </summary>
        public static string ActivateOfflineFailedView_StepName_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOfflineFailedView_StepName_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Info text is not ugrade.
        /// </summary>
        public static string ActivateOnlineActivatingView_InfoText_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineActivatingView_InfoText_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Info text is ugrade.
        /// </summary>
        public static string ActivateOnlineActivatingView_InfoText_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineActivatingView_InfoText_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Online Activating.
        /// </summary>
        public static string ActivateOnlineActivatingView_StepName_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineActivatingView_StepName_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade: Activate Online Activating.
        /// </summary>
        public static string ActivateOnlineActivatingView_StepName_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineActivatingView_StepName_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Online Edit.
        /// </summary>
        public static string ActivateOnlineEditView_StepName {
            get {
                return ResourceManager.GetString("ActivateOnlineEditView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Caption text is not ugrade.
        /// </summary>
        public static string ActivateOnlineFailedView_CaptionText_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_CaptionText_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Caption text is ugrade.
        /// </summary>
        public static string ActivateOnlineFailedView_CaptionText_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_CaptionText_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart caption is not ugrade.
        /// </summary>
        public static string ActivateOnlineFailedView_RestartCaption_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_RestartCaption_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restart caption is ugrade.
        /// </summary>
        public static string ActivateOnlineFailedView_RestartCaption_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_RestartCaption_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activate Online Failed.
        /// </summary>
        public static string ActivateOnlineFailedView_StepName_IsNotUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_StepName_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade: Activate Online Failed.
        /// </summary>
        public static string ActivateOnlineFailedView_StepName_IsUgrade {
            get {
                return ResourceManager.GetString("ActivateOnlineFailedView_StepName_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string ActivationWizardStepViewHelper_StepCaption_Format {
            get {
                return ResourceManager.GetString("ActivationWizardStepViewHelper_StepCaption_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string Adapter_Default {
            get {
                return ResourceManager.GetString("Adapter_Default", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The backup failed: {0}.
        /// </summary>
        public static string BackupFailedViewl_Backup_failed_format {
            get {
                return ResourceManager.GetString("BackupFailedViewl_Backup_failed_format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Backup wait message.
        /// </summary>
        public static string BackupRestoreProgressView_BackupWaitMessage {
            get {
                return ResourceManager.GetString("BackupRestoreProgressView_BackupWaitMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creating backup.
        /// </summary>
        public static string BackupRestoreProgressView_Creating_backup {
            get {
                return ResourceManager.GetString("BackupRestoreProgressView_Creating_backup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restore wait message.
        /// </summary>
        public static string BackupRestoreProgressView_RestoreWaitMessage {
            get {
                return ResourceManager.GetString("BackupRestoreProgressView_RestoreWaitMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restoring from backup.
        /// </summary>
        public static string BackupRestoreProgressView_Restoring_from_backup {
            get {
                return ResourceManager.GetString("BackupRestoreProgressView_Restoring_from_backup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm overwrite.
        /// </summary>
        public static string BackupViewModel_ConfirmOverwrite_Caption {
            get {
                return ResourceManager.GetString("BackupViewModel_ConfirmOverwrite_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file "{0}" already exists. Do you want to replace it?.
        /// </summary>
        public static string BackupViewModel_ConfirmOverwrite_Info {
            get {
                return ResourceManager.GetString("BackupViewModel_ConfirmOverwrite_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The backup file already exists..
        /// </summary>
        public static string BackupViewModel_ConfirmOverwrite_Question {
            get {
                return ResourceManager.GetString("BackupViewModel_ConfirmOverwrite_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save backup as.
        /// </summary>
        public static string BackupViewModel_ExecuteSelectFileCommand_Title {
            get {
                return ResourceManager.GetString("BackupViewModel_ExecuteSelectFileCommand_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Backup files (*.{0})|*.{0}|All files (*.*)|*.*.
        /// </summary>
        public static string Backup_file_format {
            get {
                return ResourceManager.GetString("Backup_file_format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to backup_{0:yyyyMMdd_HHmmss}.{1}.
        /// </summary>
        public static string Backup_file_name_format {
            get {
                return ResourceManager.GetString("Backup_file_name_format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string EndOfSupportDate_Never {
            get {
                return ResourceManager.GetString("EndOfSupportDate_Never", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string ExpirationDate_Never {
            get {
                return ResourceManager.GetString("ExpirationDate_Never", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string FormatterCollection_disabled {
            get {
                return ResourceManager.GetString("FormatterCollection_disabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string FormatterCollection_enabled {
            get {
                return ResourceManager.GetString("FormatterCollection_enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string FormatterCollection_no {
            get {
                return ResourceManager.GetString("FormatterCollection_no", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string FormatterCollection_yes {
            get {
                return ResourceManager.GetString("FormatterCollection_yes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License Activated.
        /// </summary>
        public static string LicenseActivatedView_StepName_IsNotUgrade {
            get {
                return ResourceManager.GetString("LicenseActivatedView_StepName_IsNotUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade: License Activated.
        /// </summary>
        public static string LicenseActivatedView_StepName_IsUgrade {
            get {
                return ResourceManager.GetString("LicenseActivatedView_StepName_IsUgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence file is not valid..
        /// </summary>
        public static string LicenseActivationService_ImportLicense_Error {
            get {
                return ResourceManager.GetString("LicenseActivationService_ImportLicense_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activation caption.
        /// </summary>
        public static string LicenseActivationWizardViewModel_Activation_Caption {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_Activation_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Licence files (*.lic)|*.lic|All files (*.*)|*.*.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ExecuteSelectLicenseFileCommand_Filter {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ExecuteSelectLicenseFileCommand_Filter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The selected file is not a valid licence file..
        /// </summary>
        public static string LicenseActivationWizardViewModel_ExecuteSelectLicenseFile_Error {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ExecuteSelectLicenseFile_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage license caption.
        /// </summary>
        public static string LicenseActivationWizardViewModel_Manage_License_Caption {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_Manage_License_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence could not be deactivated: {0}.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ProcessLicense_Deactivate_FailureReason_Format {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ProcessLicense_Deactivate_FailureReason_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence could not be removed: {0}.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ProcessLicense_Remove_FailureReason_Format {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ProcessLicense_Remove_FailureReason_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence request failed: {0}.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ProcessLicense_RequestEvaluation_FailureReason_Format {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ProcessLicense_RequestEvaluation_FailureReason_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence file could not be imported: {0}.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ProcessLicense_UpgradeOffline_FailureReason_Format {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ProcessLicense_UpgradeOffline_FailureReason_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence could not be activated: {0}.
        /// </summary>
        public static string LicenseActivationWizardViewModel_ProcessLicense_UpgradeOnline_FailureReason_Format {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ProcessLicense_UpgradeOnline_FailureReason_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SystemData.bin.
        /// </summary>
        public static string LicenseActivationWizardViewModel_SaveSystemData_DefaultFileName {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_SaveSystemData_DefaultFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The licence key must have the form XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX..
        /// </summary>
        public static string LicenseActivationWizardViewModel_ValidationRule_Message {
            get {
                return ResourceManager.GetString("LicenseActivationWizardViewModel_ValidationRule_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string LicenseTypes_Unknown {
            get {
                return ResourceManager.GetString("LicenseTypes_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Channels supported: {0}.
        /// </summary>
        public static string License_Channels_supported_Format {
            get {
                return ResourceManager.GetString("License_Channels_supported_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Expiry date: {0}.
        /// </summary>
        public static string License_Expiry_date_Format {
            get {
                return ResourceManager.GetString("License_Expiry_date_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Licence key: {0}.
        /// </summary>
        public static string License_Key_Format {
            get {
                return ResourceManager.GetString("License_Key_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Licence details.
        /// </summary>
        public static string License_License_details {
            get {
                return ResourceManager.GetString("License_License_details", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No licence is installed..
        /// </summary>
        public static string License_NoLicesne {
            get {
                return ResourceManager.GetString("License_NoLicesne", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string License_None {
            get {
                return ResourceManager.GetString("License_None", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Support valid until: {0}.
        /// </summary>
        public static string License_SubscriptionValid_Format {
            get {
                return ResourceManager.GetString("License_SubscriptionValid_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Installed licence: {0}.
        /// </summary>
        public static string ManageLicenseView_Caption_Format {
            get {
                return ResourceManager.GetString("ManageLicenseView_Caption_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage License.
        /// </summary>
        public static string ManageLicenseView_StepName {
            get {
                return ResourceManager.GetString("ManageLicenseView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Migrate Archives Completed.
        /// </summary>
        public static string MigrateArchivesCompletedView_StepName {
            get {
                return ResourceManager.GetString("MigrateArchivesCompletedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Migrate Archives Completing.
        /// </summary>
        public static string MigrateArchivesCompletingView_StepName {
            get {
                return ResourceManager.GetString("MigrateArchivesCompletingView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Migrate Archives Edit.
        /// </summary>
        public static string MigrateArchivesEditView_StepName {
            get {
                return ResourceManager.GetString("MigrateArchivesEditView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Migrate Archives Failed.
        /// </summary>
        public static string MigrateArchivesFailedView_StepName {
            get {
                return ResourceManager.GetString("MigrateArchivesFailedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string MigrateArchivesWizardStepViewHelper_StepCaption_Format {
            get {
                return ResourceManager.GetString("MigrateArchivesWizardStepViewHelper_StepCaption_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Caption.
        /// </summary>
        public static string MigrateArchivesWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("MigrateArchivesWizardViewModel_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The archives could not be migrated: {0}.
        /// </summary>
        public static string MigrateArchivesWizardViewModel_ProcessResult_Failure_Format {
            get {
                return ResourceManager.GetString("MigrateArchivesWizardViewModel_ProcessResult_Failure_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Offline Failed.
        /// </summary>
        public static string RemoveOfflineFailedView_StepName {
            get {
                return ResourceManager.GetString("RemoveOfflineFailedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Offline Removed.
        /// </summary>
        public static string RemoveOfflineRemovedView_StepName {
            get {
                return ResourceManager.GetString("RemoveOfflineRemovedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Offline Removing.
        /// </summary>
        public static string RemoveOfflineRemovingView_StepName {
            get {
                return ResourceManager.GetString("RemoveOfflineRemovingView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Offline.
        /// </summary>
        public static string RemoveOfflineView_StepName {
            get {
                return ResourceManager.GetString("RemoveOfflineView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Online Failed.
        /// </summary>
        public static string RemoveOnlineFailedView_StepName {
            get {
                return ResourceManager.GetString("RemoveOnlineFailedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Online Removed.
        /// </summary>
        public static string RemoveOnlineRemovedView_StepName {
            get {
                return ResourceManager.GetString("RemoveOnlineRemovedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Online Removing.
        /// </summary>
        public static string RemoveOnlineRemovingView_StepName {
            get {
                return ResourceManager.GetString("RemoveOnlineRemovingView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Online.
        /// </summary>
        public static string RemoveOnlineView_StepName {
            get {
                return ResourceManager.GetString("RemoveOnlineView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request Evaluation.
        /// </summary>
        public static string RequestEvaluationView_StepName {
            get {
                return ResourceManager.GetString("RequestEvaluationView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter an e-mail address..
        /// </summary>
        public static string RequestFormViewModel_ValidationRule_Email_Empty {
            get {
                return ResourceManager.GetString("RequestFormViewModel_ValidationRule_Email_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a valid e-mail address..
        /// </summary>
        public static string RequestFormViewModel_ValidationRule_Email_IsInvalid {
            get {
                return ResourceManager.GetString("RequestFormViewModel_ValidationRule_Email_IsInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter your first name..
        /// </summary>
        public static string RequestFormViewModel_ValidationRule_Firstname_Empty {
            get {
                return ResourceManager.GetString("RequestFormViewModel_ValidationRule_Firstname_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter your last name..
        /// </summary>
        public static string RequestFormViewModel_ValidationRule_LastName_Empty {
            get {
                return ResourceManager.GetString("RequestFormViewModel_ValidationRule_LastName_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request Free Fulll Hd Activating.
        /// </summary>
        public static string RequestFreeFulllHdActivating_StepName {
            get {
                return ResourceManager.GetString("RequestFreeFulllHdActivating_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request Free Fulll Hd Edit.
        /// </summary>
        public static string RequestFreeFulllHdEditView_StepName {
            get {
                return ResourceManager.GetString("RequestFreeFulllHdEditView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request Free Fulll Hd Failed.
        /// </summary>
        public static string RequestFreeFulllHdFailedView_StepName {
            get {
                return ResourceManager.GetString("RequestFreeFulllHdFailedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The restore failed: {0}.
        /// </summary>
        public static string RestoreFailedView_Restore_failed_format {
            get {
                return ResourceManager.GetString("RestoreFailedView_Restore_failed_format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Audit column name.
        /// </summary>
        public static string RestorePointesTableView_AuditColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_AuditColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configuration column name.
        /// </summary>
        public static string RestorePointesTableView_ConfigurationColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_ConfigurationColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description column name.
        /// </summary>
        public static string RestorePointesTableView_DescriptionColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_DescriptionColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Events column name.
        /// </summary>
        public static string RestorePointesTableView_EventsColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_EventsColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name column name.
        /// </summary>
        public static string RestorePointesTableView_NameColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_NameColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status column name.
        /// </summary>
        public static string RestorePointesTableView_StatusColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_StatusColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timestamp column name.
        /// </summary>
        public static string RestorePointesTableView_TimestampColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_TimestampColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version column name.
        /// </summary>
        public static string RestorePointesTableView_VersionColumnName {
            get {
                return ResourceManager.GetString("RestorePointesTableView_VersionColumnName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatic backup made before a restore.
        /// </summary>
        public static string RestoreViewModel_AutomatedBackupDescription {
            get {
                return ResourceManager.GetString("RestoreViewModel_AutomatedBackupDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred while reading the backup file..
        /// </summary>
        public static string RestoreViewModel_ExecuteSelectFileCommand_Error_occured_while_reading_file {
            get {
                return ResourceManager.GetString("RestoreViewModel_ExecuteSelectFileCommand_Error_occured_while_reading_file", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open backup file.
        /// </summary>
        public static string RestoreViewModel_ExecuteSelectFileCommand_Title {
            get {
                return ResourceManager.GetString("RestoreViewModel_ExecuteSelectFileCommand_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to continue the restore without a safety backup?.
        /// </summary>
        public static string RestoreViewModel_RestoreInternal_ContinueQuestion {
            get {
                return ResourceManager.GetString("RestoreViewModel_RestoreInternal_ContinueQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The safety backup before the restore failed..
        /// </summary>
        public static string RestoreViewModel_RestoreInternal_backupFailed {
            get {
                return ResourceManager.GetString("RestoreViewModel_RestoreInternal_backupFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop services.
        /// </summary>
        public static string ServerHelpers_CheckServer_Caption {
            get {
                return ResourceManager.GetString("ServerHelpers_CheckServer_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to These services are running:.
        /// </summary>
        public static string ServerHelpers_CheckServer_ErrorLine {
            get {
                return ResourceManager.GetString("ServerHelpers_CheckServer_ErrorLine", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following services will be stopped. Do you want to continue?.
        /// </summary>
        public static string ServerHelpers_CheckServer_Question {
            get {
                return ResourceManager.GetString("ServerHelpers_CheckServer_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server process is still running. Close it and try again..
        /// </summary>
        public static string ServerHelpers_CheckServer_Server_process_is_running_Error {
            get {
                return ResourceManager.GetString("ServerHelpers_CheckServer_Server_process_is_running_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The services could not be stopped..
        /// </summary>
        public static string ServerHelpers_StopAllServices_Error {
            get {
                return ResourceManager.GetString("ServerHelpers_StopAllServices_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting services....
        /// </summary>
        public static string ServerManager_Starting_services {
            get {
                return ResourceManager.GetString("ServerManager_Starting_services", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stopping services....
        /// </summary>
        public static string ServerManager_Stopping_services {
            get {
                return ResourceManager.GetString("ServerManager_Stopping_services", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Terminating services.
        /// </summary>
        public static string ServerManager_Terminating_services {
            get {
                return ResourceManager.GetString("ServerManager_Terminating_services", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to stop the services..
        /// </summary>
        public static string ServerManager_Unable_to_stop_services {
            get {
                return ResourceManager.GetString("ServerManager_Unable_to_stop_services", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrading the configuration database....
        /// </summary>
        public static string ServerManager_Upgrading_database {
            get {
                return ResourceManager.GetString("ServerManager_Upgrading_database", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Setup Completed.
        /// </summary>
        public static string ServerSetupCompletedView_StepName {
            get {
                return ResourceManager.GetString("ServerSetupCompletedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Setup Completing.
        /// </summary>
        public static string ServerSetupCompletingView_StepName {
            get {
                return ResourceManager.GetString("ServerSetupCompletingView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The network the server is reached on..
        /// </summary>
        public static string ServerSetupEditView_ConnectionType_Default_Description {
            get {
                return ResourceManager.GetString("ServerSetupEditView_ConnectionType_Default_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Network:.
        /// </summary>
        public static string ServerSetupEditView_ConnectionType_Default_Label {
            get {
                return ResourceManager.GetString("ServerSetupEditView_ConnectionType_Default_Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The network adapter connected to the internet..
        /// </summary>
        public static string ServerSetupEditView_ConnectionType_Internet_Description {
            get {
                return ResourceManager.GetString("ServerSetupEditView_ConnectionType_Internet_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Internet network:.
        /// </summary>
        public static string ServerSetupEditView_ConnectionType_Internet_Label {
            get {
                return ResourceManager.GetString("ServerSetupEditView_ConnectionType_Internet_Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Setup Edit.
        /// </summary>
        public static string ServerSetupEditView_StepName {
            get {
                return ResourceManager.GetString("ServerSetupEditView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server Setup Failed.
        /// </summary>
        public static string ServerSetupFailedView_StepName {
            get {
                return ResourceManager.GetString("ServerSetupFailedView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string ServerSetupWizardStepViewHelper_StepCaption_Format {
            get {
                return ResourceManager.GetString("ServerSetupWizardStepViewHelper_StepCaption_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Caption.
        /// </summary>
        public static string ServerSetupWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset server.
        /// </summary>
        public static string ServerSetupWizardViewModel_ConfirmReset_Caption {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ConfirmReset_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All configuration of this server will be deleted..
        /// </summary>
        public static string ServerSetupWizardViewModel_ConfirmReset_Info {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ConfirmReset_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to reset the server configuration?.
        /// </summary>
        public static string ServerSetupWizardViewModel_ConfirmReset_Question {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ConfirmReset_Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Database upgrade.
        /// </summary>
        public static string ServerSetupWizardViewModel_Initialize_Database_upgrade {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_Initialize_Database_upgrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server could not be set up: {0}.
        /// </summary>
        public static string ServerSetupWizardViewModel_ProcessResult_Failure_Format {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ProcessResult_Failure_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a valid host name or IP address..
        /// </summary>
        public static string ServerSetupWizardViewModel_ValidationRule_InternetIp_IsInvalid {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ValidationRule_InternetIp_IsInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a server name..
        /// </summary>
        public static string ServerSetupWizardViewModel_ValidationRule_Name_Empty {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ValidationRule_Name_Empty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a port between 1 and 65535..
        /// </summary>
        public static string ServerSetupWizardViewModel_ValidationRule_Port_OutOfRange {
            get {
                return ResourceManager.GetString("ServerSetupWizardViewModel_ValidationRule_Port_OutOfRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Activation.
        /// </summary>
        public static string StartActivationView_StepName {
            get {
                return ResourceManager.GetString("StartActivationView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade Online.
        /// </summary>
        public static string UpgradeOnlineView_StepName {
            get {
                return ResourceManager.GetString("UpgradeOnlineView_StepName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} of {1}: {2}.
        /// </summary>
        public static string WizardPageView_GetIndexedCaption_Format {
            get {
                return ResourceManager.GetString("WizardPageView_GetIndexedCaption_Format", resourceCulture);
            }
        }

        public static System.Drawing.Icon wizards_256x256 {
            get {
                object obj = ResourceManager.GetObject("wizards_256x256", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
