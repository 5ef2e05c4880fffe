/*
 * Drives the CMS setup wizard's data detection, folder and package lookup, and the hand-off of
 * wizard choices to the installer engine. Existing configuration and license data are detected
 * under the formatted PROGRAMDATAFOLDER. When an upgrade allowed to cross OEMs finds no
 * configuration there, database files named in the registry are first copied from the installed
 * product's configuration directory, and detection runs again. Installed package info is read from
 * both the 32-bit and 64-bit registry views. FlushValues writes the wizard state into engine
 * variables, and the bootstrapper's OnCompleted later reads STARTSERVICES and GetIsClientOnly to
 * decide whether to launch the application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garvanex.Infrastructure.Setup;
using Garvanex.Infrastructure.Utililities;
using Install.Bootstrapper;
using Install.Tests;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace Install.CMSPackage
{
    /// <summary>
    /// View model driving the setup wizard interface behavior.
    /// </summary>
    public class CmsSetupWizardViewModel : SetupWizardViewModel
    {
        /// <summary>
        /// Detects the existing installed data (configuration and license)
        /// </summary>
        protected override ExistingData GetExistingData()
        {
            // Detection runs against the formatted PROGRAMDATAFOLDER, so variable references
            // inside it are resolved before any files are looked up.
            var existingData = new CmsExistingData();
            existingData.Detect(_bootstrapper.Engine.FormatString(_bootstrapper.Engine.StringVariables["PROGRAMDATAFOLDER"]), PackageInfo);

            // The copy is tried only when all three hold: no configuration was found, this is an
            // upgrade, and cross-OEM upgrades are allowed.
            if (!existingData.Configuration.IsDetected && IsUpgrade && CrossOEMUpgradeAllowed)
            {
                GetAndCopyInstalledOEMConfiguration();
                // Detection runs a second time so the returned object reflects any files just
                // copied into the target folder.
                existingData.Detect(_bootstrapper.Engine.FormatString(_bootstrapper.Engine.StringVariables["PROGRAMDATAFOLDER"]), PackageInfo);
            }

            _bootstrapper.Log($"Configuration.IsDetected = {existingData.Configuration.IsDetected}", LogLevel.Error);
            _bootstrapper.Log($"Configuration.IsValid = {existingData.Configuration.IsValid}", LogLevel.Error);
            _bootstrapper.Log($"License.IsDetected = {existingData.License.IsDetected}", LogLevel.Error);
            _bootstrapper.Log($"License.IsValid = {existingData.License.IsValid}", LogLevel.Error);

            return existingData;
        }

        /// <summary>
        /// The five database file names come from the Central registry key. If any one of them
        /// can't be read, the method returns before creating a folder or copying anything.
        /// </summary>
        public void GetAndCopyInstalledOEMConfiguration()
        {
            var Key = @"SOFTWARE\CYTETIX\LuxRiot\Server\Central";
            var Platform = GetPlatform();
            // Maps X64 to Registry64 and X86 to Registry32, and any other platform to the Default
            // view. GetInstalledConfigurationFolder and GetInstallFolder use the same mapping.
            var RegView = (Platform == Garvanex.Infrastructure.Setup.Platform.X64) ? RegistryView.Registry64 : ((Platform == Garvanex.Infrastructure.Setup.Platform.X86 ? RegistryView.Registry32 : RegistryView.Default));
            
            var InstalledPath = GetInstalledConfigurationFolder();
            var TargetPath = GetTargetConfigurationFolder();
            var FileName = "";
            var EventsFileName = "";
            var GlobalAuditFileName = "";
            var LocalAuditFileName = "";
            var LocalConfigurationFileName = "";

            try
            {
                FileName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Configuration DB", RegView);
            }
            catch
            {
                return;
            }

            try
            {
                EventsFileName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Events DB", RegView);
            }
            catch
            {
                return;
            }

            try
            {
                GlobalAuditFileName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Global Audit DB", RegView);
            }
            catch
            {
                return;
            }

            try
            {
                LocalAuditFileName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Local Audit DB", RegView);
            }
            catch
            {
                return;
            }

            try
            {
                LocalConfigurationFileName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Local Configuration DB", RegView);
            }
            catch
            {
                return;
            }

            try
            {
                // EnsureDirectoryExists swallows its own errors, so a folder that can't be created
                // shows up as an exception from the first File.Copy below.
                EnsureDirectoryExists(TargetPath);
                // The overwrite flag is true, so files already in the target folder are replaced.
                File.Copy(Path.Combine(InstalledPath, FileName), Path.Combine(TargetPath, FileName), true);
                File.Copy(Path.Combine(InstalledPath, EventsFileName), Path.Combine(TargetPath, EventsFileName), true);
                File.Copy(Path.Combine(InstalledPath, GlobalAuditFileName), Path.Combine(TargetPath, GlobalAuditFileName), true);
                File.Copy(Path.Combine(InstalledPath, LocalAuditFileName), Path.Combine(TargetPath, LocalAuditFileName), true);
                File.Copy(Path.Combine(InstalledPath, LocalConfigurationFileName), Path.Combine(TargetPath, LocalConfigurationFileName), true);
            }
            catch (Exception e)
            {
                // The copies stop at the first failure. Files copied before it stay in the target
                // folder, and the failure is only logged.
                _bootstrapper.Log($"Error migrating data from installed product = {e.Message.ToString()}", LogLevel.Error);
            }

        }

        /// <summary>
        /// Reads "Configuration Directory" from the Server key, one level above the Central key
        /// that holds the file names. If that value is empty, the method falls back to the
        /// formatted PROGRAMDATAFOLDER, which is also the target folder.
        /// </summary>
        private string GetInstalledConfigurationFolder()
        {
            var Platform = GetPlatform();
            var RegView = (Platform == Garvanex.Infrastructure.Setup.Platform.X64) ? RegistryView.Registry64 : ((Platform == Garvanex.Infrastructure.Setup.Platform.X86 ? RegistryView.Registry32 : RegistryView.Default));
            var Key = @"SOFTWARE\CYTETIX\LuxRiot\Server";
            string Cfgdir = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, Key, "Configuration Directory", RegView);
            
            if (string.IsNullOrEmpty(Cfgdir) && _bootstrapper.Engine.StringVariables.Contains("PROGRAMDATAFOLDER"))
            {
                Cfgdir = _bootstrapper.Engine.StringVariables["PROGRAMDATAFOLDER"];
                Cfgdir = _bootstrapper.Engine.FormatString(Cfgdir);
            }
            return Cfgdir;
        }

        private string GetTargetConfigurationFolder()
        {
            // Stays an empty string when PROGRAMDATAFOLDER is not defined.
            var Folder = "";
            if (_bootstrapper.Engine.StringVariables.Contains("PROGRAMDATAFOLDER"))
            {
                Folder = _bootstrapper.Engine.StringVariables["PROGRAMDATAFOLDER"];
                Folder = _bootstrapper.Engine.FormatString(Folder);
            }
            return Folder;
        }

        /// <summary>
        /// Creation errors are ignored here and left for the caller's file operations to surface.
        /// </summary>
        private void EnsureDirectoryExists(string Path)
        {
            try
            {
                Directory.CreateDirectory(Path);
            }
            catch { }
        }

        /// <summary>
        /// Provides the install folder (business logic driven) thru access to the package info.
        /// </summary>
        protected override string GetInstallFolder()
        {
            var platform = GetPlatform();
            var registryView = (platform == Garvanex.Infrastructure.Setup.Platform.X64) ? RegistryView.Registry64 : ((platform == Garvanex.Infrastructure.Setup.Platform.X86 ? RegistryView.Registry32 : RegistryView.Default));
            // The lookup order is: the registry InstallFolder value, then the formatted
            // INSTALLFOLDER engine variable, then TargetFolder combined with Manufacturer.
            var path = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot", "InstallFolder", registryView);
            if (string.IsNullOrEmpty(path) && _bootstrapper.Engine.StringVariables.Contains("INSTALLFOLDER"))
            {
                path = _bootstrapper.Engine.StringVariables["INSTALLFOLDER"];
                path = _bootstrapper.Engine.FormatString(path);
            }
            if (string.IsNullOrEmpty(path))
            {
                // Reached only when both earlier sources are empty. For example, a TargetFolder of
                // C:\Apps and a Manufacturer of M gives C:\Apps\M.
                path = Path.Combine(TargetFolder, Manufacturer);
            }
            return path;
        }

        /// <summary>
        /// Provides package info queried from the currently installed product version (if there is one).
        /// 
        /// We refer to the software registry key to detect already installed products (supports side-by-side-only installations, what we actually want!).
        /// </summary>
        /// <param name="registryView">registry view (WOW64, etc.)</param>
        PackageInfo GetInstalledPackageInfo(RegistryView registryView)
        {
            // return null if we cannot find a valid product name.
            var editionName = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot", "Edition", registryView);
            // A missing or blank Edition value means nothing is installed in this registry view,
            // so callers get null.
            if (string.IsNullOrWhiteSpace(editionName))
                return null;

            // return with a valid package info otherwise.
            var version = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot", "Version", registryView);
            // A missing or unparsable Version value becomes new Version(), which is 0.0.
            if (!Version.TryParse(version, out Version msiVersion))
                msiVersion = new Version();
            // The platform is inferred from the view queried: Registry32 gives X86 and Registry64
            // gives X64.
            return new PackageInfo
            {
                Id = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot", "Id", registryView),
                MsiVersion = msiVersion,
                Platform = (registryView == RegistryView.Registry32) ? Garvanex.Infrastructure.Setup.Platform.X86 : ((registryView == RegistryView.Registry64) ? Garvanex.Infrastructure.Setup.Platform.X64 : Garvanex.Infrastructure.Setup.Platform.Unknown),
                PackageType = Misc.GetRegistryValue<string>(RegistryHive.LocalMachine, @"SOFTWARE\CYTETIX\LuxRiot", "PackageType", registryView),
                Edition = editionName
            };
        }

        /// <summary>
        /// Provides the installed package info.
        /// 
        /// We support side-by-side installations on top of win32/wow64 and win64 now.
        /// </summary>
        protected override PackageInfo GetInstalledPackageInfo()
        {
            // gather the infos from win32/wow64 and win64
            var list = new List<PackageInfo>();
            // The 32-bit view is added first, so it is the fallback when no entry matches
            // GetPlatform().
            var win32 = GetInstalledPackageInfo(RegistryView.Registry32);
            if (win32 != null)
                list.Add(win32);
            var win64 = GetInstalledPackageInfo(RegistryView.Registry64);
            if (win64 != null)
                list.Add(win64);

            // first try to pick the info for the requested platform otherwise take the win32/wow64 one by default.
            return list.FirstOrDefault(x => (x.Platform == GetPlatform())) ?? list.FirstOrDefault();
        }

        /// <summary>
        /// We are actually committing the values to the engine variables
        /// </summary>
        public override void FlushValues()
        {
            // Copies the wizard state into engine variables. Numeric flags use 1 for true and 0
            // for false.
            _bootstrapper.Engine.StringVariables["INSTALLFOLDER"] = InstallFolder;
            _bootstrapper.Engine.NumericVariables["INSTALLLOCALE"] = InstallLocale;
            _bootstrapper.Engine.NumericVariables["LOCALE"] = Locale;
            _bootstrapper.Engine.NumericVariables["KEEPLICENSE"] = KeepLicense ? 1 : 0;
            _bootstrapper.Engine.NumericVariables["KEEPCONFIGURATION"] = KeepConfiguration ? 1 : 0;
            // IGNORELICENSE is 0 only when the existing license can be used and the user has not
            // chosen to ignore it. For example, a usable license with IgnoreExistingLicense false
            // gives 0, and any other combination gives 1.
            _bootstrapper.Engine.NumericVariables["IGNORELICENSE"] = (CanExecuteUseExistingLicenseCommand(true) && !IgnoreExistingLicense) ? 0 : 1;            
            _bootstrapper.Engine.NumericVariables["IGNORECONFIGURATION"] = (CanExecuteUseExistingConfigurationCommand(true) && !IgnoreExistingConfiguration) ? 0 : 1;
            // A STARTSERVICES entry already present in the bootstrapper's Variables takes
            // precedence over the computed value.
            if (_bootstrapper.Variables.TryGetValue("STARTSERVICES", out object startservices))
            {
                _bootstrapper.Engine.NumericVariables["STARTSERVICES"] = (long)startservices;
            }
            else if(!GetIsClientOnly())
            {
                // Services start only when the existing configuration is kept. For client-only
                // packages with no explicit value, STARTSERVICES is not written here at all.
                _bootstrapper.Engine.NumericVariables["STARTSERVICES"] = (CanExecuteUseExistingConfigurationCommand(true) && !IgnoreExistingConfiguration) ? 1 : 0;
            }
        }

        /// <summary>
        /// Tells whether the package is a client-only one (monitor or console).
        /// </summary>
        public bool GetIsClientOnly()
        {
            // The package type must match "Monitor" or "Console" exactly, including case.
            // OnCompleted uses this to launch the application directly instead of leaving it to
            // the monitor.
            return (PackageInfo.PackageType == "Monitor") || (PackageInfo.PackageType == "Console");
        }
    }
}
