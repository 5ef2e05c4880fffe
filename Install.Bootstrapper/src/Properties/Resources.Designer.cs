namespace Install.Bootstrapper.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Install.Bootstrapper.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon install_256x256
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("install_256x256", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Caption
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Caption", resourceCulture); }
        }

        internal static string SetupWizardViewModel_MessageCaption_InstallationCannotContinue
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_MessageCaption_InstallationCannotContinue", resourceCulture); }
        }

        internal static string SetupWizardViewModel_MessageCaption_ProductNotInstalled
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_MessageCaption_ProductNotInstalled", resourceCulture); }
        }

        internal static string SetupWizardViewModel_MessageCaption_AnotherVersionDetected
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_MessageCaption_AnotherVersionDetected", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_IncompatiblePlatform
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_IncompatiblePlatform", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_WelcomeToWizard
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_WelcomeToWizard", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_AnotherOemInstalled_Format
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_AnotherOemInstalled_Format", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_AnotherOemInstalled_Format2
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_AnotherOemInstalled_Format2", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_AnotherEditionInstalled
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_AnotherEditionInstalled", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_IncomaptiblePlatformInstalled
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_IncomaptiblePlatformInstalled", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_NewerVersionInstalled
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_NewerVersionInstalled", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_AnotherVersionInstalled
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_AnotherVersionInstalled", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Message_InstallationFailed
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Message_InstallationFailed", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnRestartRequired_MessageHeader
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnRestartRequired_MessageHeader", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnRestartRequired_MessageText
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnRestartRequired_MessageText", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnRestartRequired_RebootNow
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnRestartRequired_RebootNow", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnRestartRequired_Manually_reboot_later
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnRestartRequired_Manually_reboot_later", resourceCulture); }
        }

        internal static string SetupWizardViewModel_RebootRequiredToProceed_MessageText
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_RebootRequiredToProceed_MessageText", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnExecuteFilesInUse_MessageHeader
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnExecuteFilesInUse_MessageHeader", resourceCulture); }
        }

        internal static string SetupWizardViewModel_OnExecuteFilesInUse_MessageTextFormat
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_OnExecuteFilesInUse_MessageTextFormat", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Error_Header
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Error_Header", resourceCulture); }
        }

        internal static string SetupWizardViewModel_Error_Caption
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_Error_Caption", resourceCulture); }
        }

        internal static string SetupWizardViewModel_TreeListItem_Text_Format
        {
            get { return ResourceManager.GetString("SetupWizardViewModel_TreeListItem_Text_Format", resourceCulture); }
        }

        internal static string DestinationFolderPageView_Error_Format
        {
            get { return ResourceManager.GetString("DestinationFolderPageView_Error_Format", resourceCulture); }
        }

        internal static string InstallProgressPageView_Progress_Format
        {
            get { return ResourceManager.GetString("InstallProgressPageView_Progress_Format", resourceCulture); }
        }

        internal static string UninstallProgressPageView_Progress_Format
        {
            get { return ResourceManager.GetString("UninstallProgressPageView_Progress_Format", resourceCulture); }
        }

        internal static string SetupWizardPageView_GetIndexedCaption_Format
        {
            get { return ResourceManager.GetString("SetupWizardPageView_GetIndexedCaption_Format", resourceCulture); }
        }

        internal static string WelcomePageView_Install_Caption
        {
            get { return ResourceManager.GetString("WelcomePageView_Install_Caption", resourceCulture); }
        }

        internal static string WelcomePageView_Install_Description
        {
            get { return ResourceManager.GetString("WelcomePageView_Install_Description", resourceCulture); }
        }

        internal static string WelcomePageView_Upgrade_Caption
        {
            get { return ResourceManager.GetString("WelcomePageView_Upgrade_Caption", resourceCulture); }
        }

        internal static string WelcomePageView_Upgrade_Description
        {
            get { return ResourceManager.GetString("WelcomePageView_Upgrade_Description", resourceCulture); }
        }

        internal static string WelcomePageView_Modify_Caption
        {
            get { return ResourceManager.GetString("WelcomePageView_Modify_Caption", resourceCulture); }
        }

        internal static string WelcomePageView_Modify_Description
        {
            get { return ResourceManager.GetString("WelcomePageView_Modify_Description", resourceCulture); }
        }

        internal static string WelcomePageView_Language
        {
            get { return ResourceManager.GetString("WelcomePageView_Language", resourceCulture); }
        }

        internal static string LicenseAgreementPageView_HeaderCaption
        {
            get { return ResourceManager.GetString("LicenseAgreementPageView_HeaderCaption", resourceCulture); }
        }

        internal static string LicenseAgreementPageView_Caption
        {
            get { return ResourceManager.GetString("LicenseAgreementPageView_Caption", resourceCulture); }
        }

        internal static string LicenseAgreementPageView_Accept
        {
            get { return ResourceManager.GetString("LicenseAgreementPageView_Accept", resourceCulture); }
        }

        internal static string ComponentSelectionPageView_HeaderCaption
        {
            get { return ResourceManager.GetString("ComponentSelectionPageView_HeaderCaption", resourceCulture); }
        }

        internal static string ComponentSelectionPageView_Caption
        {
            get { return ResourceManager.GetString("ComponentSelectionPageView_Caption", resourceCulture); }
        }

        internal static string ComponentSelectionPageView_Space_Format
        {
            get { return ResourceManager.GetString("ComponentSelectionPageView_Space_Format", resourceCulture); }
        }

        internal static string CompletedPageView_HeaderCaption
        {
            get { return ResourceManager.GetString("CompletedPageView_HeaderCaption", resourceCulture); }
        }

        internal static string CompletedPageView_Install
        {
            get { return ResourceManager.GetString("CompletedPageView_Install", resourceCulture); }
        }

        internal static string CompletedPageView_Upgrade
        {
            get { return ResourceManager.GetString("CompletedPageView_Upgrade", resourceCulture); }
        }

        internal static string CompletedPageView_Modify
        {
            get { return ResourceManager.GetString("CompletedPageView_Modify", resourceCulture); }
        }

        internal static string CompletedPageView_Uninstall
        {
            get { return ResourceManager.GetString("CompletedPageView_Uninstall", resourceCulture); }
        }

        internal static string CompletedPageView_Description
        {
            get { return ResourceManager.GetString("CompletedPageView_Description", resourceCulture); }
        }
    }
}
