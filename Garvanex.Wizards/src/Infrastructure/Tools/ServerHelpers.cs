/*
 * Static helpers the wizard uses to query and control the local server installation: product type,
 * process id, license file, local configuration, and the watchdog and server Windows services.
 * Several queries go through CentralServer and turn any failure into a neutral value (null, empty
 * string, 0 or false), so callers test results instead of catching exceptions. Service control
 * builds a ServiceManager from the watchdog and server service names, in that order, and disposes
 * it after each use. CheckServer combines a running-process check with a user confirmation that
 * lists the services still running.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Wizards.Properties;
using Microsoft.Win32;

namespace Garvanex.Wizards.Infrastructure.Tools
{
    static public class ServerHelpers
    {
        #region Public methods
        /// <summary>
        /// Returns null on any failure. GetLocalService treats null as no service, so the server
        /// service is then left out of a ServiceManager.
        /// </summary>
        static public string GetServerServiceName()
        {
            try
            {
                return CentralServer.AdminSession.GetServerServiceName();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// On failure this returns an empty string rather than null. GetLocalService rejects that
        /// as well, so the watchdog is then left out.
        /// </summary>
        static public string GetWatchdogServiceName()
        {
            try
            {
                return CentralServer.AdminSession.GetWatchdogServiceName();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Allows two minutes (120000 ms) in total and kills the processes once one minute (60000
        /// ms) has passed. The result of StopServicesAndWait is not used; a running server process is
        /// what counts as failure.
        /// </summary>
        static public void StopAllServices()
        {
            using (var mgr = GetServiceManager())
                mgr.StopServicesAndWait(2 * 60 * 1000, 60 * 1000);

            // A nonzero process id after the wait means the server process is still alive, so
            // stopping is reported as failed.
            if (GetServerProcessId() != 0)
                throw new GarvanexException(Resources.ServerHelpers_StopAllServices_Error);
        }

        static public void TryStartAllServices()
        {
            // Every exception is swallowed, so callers get no sign of whether the services
            // started.
            try
            {
                // Services start when the product is the update service, or when any other defined
                // product type has a license file. Because && binds tighter than ||, the license
                // check applies only to the second case. Example: product type Undefined never
                // starts anything, even with a license file.
                if (CentralServer.InformationHelper.GetServerProductType() == CentralServer.ProductTypes.UpdateService
                    || CentralServer.InformationHelper.GetServerProductType() != CentralServer.ProductTypes.Undefined && LicenseExists())
                {
                    using (var mgr = GetServiceManager())
                        mgr.StartServicesAndWait(60 * 1000);
                }
            }
            catch (Exception)
            {
            }
        }

        static public int GetServerProcessId()
        {
            try
            {
                return CentralServer.InformationHelper.GetServerProcessId();
            }
            catch (Exception)
            {
                // A result of 0 also means "no server process", and StopAllServices and
                // CheckServerApplication rely on that.
                return 0;
            }
        }

        static public bool HasValidLicense()
        {
            // A missing license file counts as invalid without touching CentralServer.
            if (!LicenseExists())
                return false;

            try
            {
                var info = CentralServer.InformationHelper.GetLicenseInformation(File.ReadAllBytes(CentralServer.InformationHelper.GetLicenceFilePath()));

                // A license without an expiration date never expires; otherwise it must expire
                // more than one day from now. Example: expiring in 12 hours gives false, expiring
                // in 36 hours gives true.
                return !info.ExpirationDate.HasValue || info.ExpirationDate > DateTime.Now.AddDays(1);
            }
            catch (Exception)
            {
                return false;
            }
        }

        static public CentralServer.License GetLicense()
        {
            // Unlike in HasValidLicense, exceptions from reading or parsing the file are not
            // caught here. A null result means only that no license file exists.
            return LicenseExists()
                ? CentralServer.InformationHelper.GetLicenseInformation(File.ReadAllBytes(CentralServer.InformationHelper.GetLicenceFilePath()))
                : null;
        }

        static public void WriteLicense(byte[] licenseBytes)
        {
            // File.WriteAllBytes overwrites any existing file at the path CentralServer reports.
            File.WriteAllBytes(CentralServer.InformationHelper.GetLicenceFilePath(), licenseBytes);
        }

        static public void RemoveLicense()
        {
            // File.Delete does not throw when the file is already missing.
            File.Delete(CentralServer.InformationHelper.GetLicenceFilePath());
        }

        static public bool LicenseExists()
        {
            return File.Exists(CentralServer.InformationHelper.GetLicenceFilePath());
        }

        static public bool IsConfigured()
        {
            try
            {
                var config = CentralServer.InformationHelper.GetServerLocalConfig();
                // A null local configuration and any exception both count as not configured.
                return config != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static public bool GetIsInstalled()
        {
            try
            {
                return CentralServer.InformationHelper.GetServerProductType() != CentralServer.ProductTypes.Undefined;
            }
            catch (CentralServer.CSException e)
            {
                // Only this one error code is read as not installed. Any other CSException is
                // rethrown, and other exception types propagate untouched.
                if (e.ErrorCode == -2147024894)
                    return false;

                throw;
            }
        }

        static public bool CheckServer()
        {
            // The confirmation is asked only after the process check passes; a failure in either
            // step returns false.
            if (!CheckServerApplication())
                return false;

            if (!ConfirmServicesTermination())
                return false;

            return true;
        }

        static public string GetLicenseEditionName(this CentralServer.License license)
        {
            // Extension method that maps the license type to a display name. Unknown comes from
            // resources and the other types from UiGlobals.ToUi with bracketed keys; any other
            // value throws.
            switch (license.Type)
            {
                case CentralServer.LicenseTypes.Unknown:
                    return Resources.LicenseTypes_Unknown;

                case CentralServer.LicenseTypes.Free:
                    return UiGlobals.ToUi("[LicenseTypesFreeName]");

                case CentralServer.LicenseTypes.Standalone:
                    return UiGlobals.ToUi("[LicenseTypesStandaloneName]");

                case CentralServer.LicenseTypes.Global:
                    return UiGlobals.ToUi("[LicenseTypesGlobalName]");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        static public bool CheckServerApplication()
        {
            using (var service = ServiceManager.GetLocalService(GetServerServiceName()))
            {
                // The check passes when the server service exists and is not stopped, or when no
                // server process id is found. It fails, with an error dialog, only when a server
                // process runs while its service is missing or stopped. A using statement on a
                // null service is allowed and simply skips Dispose.
                if (service != null && service.Status != ServiceControllerStatus.Stopped
                    || GetServerProcessId() == 0)
                {
                    return true;
                }

                DialogUtils.ShowError(Resources.ServerHelpers_CheckServer_Server_process_is_running_Error);
                return false;
            }
        }

        static public bool ConfirmServicesTermination()
        {
            var list = new System.Collections.Generic.List<string>();
            // Collects the display names of non-disabled services whose status is anything other
            // than Stopped, which includes starting, pausing and paused services.
            using (var mgr = GetServiceManager())
                list.AddRange(mgr.GetInstalledServices().Where(x => x.Status != ServiceControllerStatus.Stopped).Select(x => x.DisplayName));
            if (list.Any())
            {
                var messageBuilder = new StringBuilder();
                messageBuilder.AppendLine(Resources.ServerHelpers_CheckServer_ErrorLine);
                messageBuilder.AppendLine(string.Empty);
                list.ForEach(x => messageBuilder.AppendLine("• " + x));
                // Only an explicit Yes continues; any other answer returns false. When nothing is
                // running, no dialog is shown and the method returns true.
                if (DialogUtils.ShowConfirmation(Resources.ServerHelpers_CheckServer_Question, messageBuilder.ToString(),
                                                 Resources.ServerHelpers_CheckServer_Caption, System.Windows.Forms.MessageBoxIcon.Question, null) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        static public ServiceManager GetServiceManager()
        {
            // The watchdog name comes first, so ServiceManager commands the watchdog before the
            // server. Names that fail to resolve are dropped.
            return new ServiceManager(new[] { GetWatchdogServiceName(), GetServerServiceName() });
        }

        static public String GetConfigurationDirectory()
        {
            var fileName = Garvanex.Infrastructure.Utililities.Misc.GetRegistryValue(
                RegistryHive.LocalMachine,
                @"SOFTWARE\A&H\LuxRiot\Server",
                "Configuration Directory",
                RegistryView.Default,
                (String)null);

            // A null result is turned into an exception, so callers never receive null.
            if (fileName == null)
                throw new NullReferenceException();

            return fileName;
        }
        #endregion
    }
}
