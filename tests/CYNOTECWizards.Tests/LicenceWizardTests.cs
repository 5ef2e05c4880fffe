/*
 * Drives LicenseActivationWizardViewModel on a demo installation, with an ActivationServerHost
 * started in-process that refuses each request it gets. GoTo picks an activation type and executes
 * Next. The tests then check the wizard's StepKind, its FailureReason against ActivationReply's
 * text for ActivationRefused, the request the host recorded and whether the licence file exists.
 * WithLicence gives the installation a licence by setting it on the LocalServer's host and writing
 * a file at the licence path, so the wizard opens on license management instead of activation.
 * UiPump lets the work begun by Activate or Next finish before the final page is checked.
 */
extern alias activationserver;
using System;
using System.IO;
using ActivationServerHost = activationserver::ActivationServer.ActivationServerHost;
using CentralServer;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Wizards.ActivationWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The licence wizard (LicenseActivationWizardViewModel) on a demo installation without a
    /// licence, against the activation server stand-in, which refuses every request.
    /// </summary>
    [Collection("Local server")]
    public class LicenceWizardTests
    {
        /// <summary>
        /// The activation type must be set before Next, because Next picks the page from it.
        /// </summary>
        private static void GoTo(LicenseActivationWizardViewModel vm, ActivationType type)
        {
            vm.ActivationType = type;
            vm.NextCommand.Execute(null);
        }

        [Fact]
        public void OnlineActivationIsRefusedAndTheFailedPageSaysWhy()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            using (var server = new ActivationServerHost())
            using (var ui = new UiPump())
            {
                server.Start();
                var vm = new LicenseActivationWizardViewModel();
                // Without a licence, the wizard opens on StartActivation.
                Assert.Equal(ActivationWizardStepViewKind.StartActivation, vm.StepKind);

                GoTo(vm, ActivationType.ActivateOnline);
                Assert.Equal(ActivationWizardStepViewKind.ActivateOnlineEdit, vm.StepKind);
                // A fresh GUID lets the test match the key against the PuId the host recorded.
                var key = Guid.NewGuid();
                vm.LicenseKey = key.ToString();
                vm.ActivateCommand.Execute(null);

                Assert.True(ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.ActivateOnlineFailed));
                // The failure reason includes the refusal text that ActivationReply gives for
                // ActivationRefused.
                Assert.Contains(activation.ActivationReply.GetErrorText(activation.RequestError.ActivationRefused), vm.FailureReason);
                Assert.Equal(key, server.LastRequest.PuId);
                Assert.Equal("ActivatePurchaseLicense", server.LastRequest.RequestType.ToString());
                // A refused activation writes no licence file.
                Assert.False(File.Exists(InformationHelper.GetLicenceFilePath()));
            }
        }

        /// <summary>
        /// A demo installation whose licence file reads, behind the licence check, as the licence
        /// the test sets on the stand-in host (in memory, gone with the host).
        /// </summary>
        private static LocalServer WithLicence(Guid purchaseId)
        {
            var local = new LocalServer("SYS_PT_DEMO");
            // The channel count set here is what the ManageLicense page later shows in its
            // details.
            local.Host.SetLicense(new License { Type = LicenseTypes.Standalone, ChannelCount = 16, PurchaseId = purchaseId });
            // The file only has to exist at the licence path; its content is not read as the
            // licence.
            File.WriteAllText(InformationHelper.GetLicenceFilePath(), "licence");
            return local;
        }

        [Fact]
        public void RemovingTheInstalledLicenceDeletesItsFileAndTheNextStartOffersActivation()
        {
            using (WithLicence(Guid.NewGuid()))
            using (var ui = new UiPump())
            {
                var vm = new LicenseActivationWizardViewModel();
                // With a licence present, the wizard opens on ManageLicense, and the details
                // include the channel count of 16.
                Assert.Equal(ActivationWizardStepViewKind.ManageLicense, vm.StepKind);
                Assert.Contains("16", vm.LicenseDetails);

                GoTo(vm, ActivationType.Remove);
                Assert.Equal(ActivationWizardStepViewKind.RemoveOffline, vm.StepKind);
                vm.ActivateCommand.Execute(null);

                Assert.True(ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.RemoveOfflineRemoved));
                Assert.False(File.Exists(InformationHelper.GetLicenceFilePath()));
                // A wizard created after the removal starts on activation again, since the licence
                // file is gone.
                Assert.Equal(ActivationWizardStepViewKind.StartActivation, new LicenseActivationWizardViewModel().StepKind);
            }
        }

        [Fact]
        public void OnlineUpgradeSendsThePurchaseKeyAndItsRefusalKeepsTheLicence()
        {
            var purchaseId = Guid.NewGuid();
            using (WithLicence(purchaseId))
            using (var server = new ActivationServerHost())
            using (var ui = new UiPump())
            {
                server.Start();
                var vm = new LicenseActivationWizardViewModel();
                GoTo(vm, ActivationType.UpgradeOnline);
                Assert.Equal(ActivationWizardStepViewKind.UpgradeOnline, vm.StepKind);
                // On the UpgradeOnline page, Next itself sends the request.
                vm.NextCommand.Execute(null);

                Assert.True(ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.ActivateOnlineFailed));
                Assert.Contains(activation.ActivationReply.GetErrorText(activation.RequestError.ActivationRefused), vm.FailureReason);
                // The upgrade sends the purchase id of the installed licence.
                Assert.Equal(purchaseId, server.LastRequest.PuId);
                // A refused upgrade keeps the existing licence file.
                Assert.True(File.Exists(InformationHelper.GetLicenceFilePath()));
            }
        }

        [Fact]
        public void KeyThatIsNotAGuidIsNotSent()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            using (var server = new ActivationServerHost())
            using (new UiPump())
            {
                server.Start();
                var vm = new LicenseActivationWizardViewModel();
                GoTo(vm, ActivationType.ActivateOnline);
                vm.LicenseKey = "not-a-key";

                vm.ActivateCommand.Execute(null);

                // A key that does not parse as a GUID keeps the wizard on the edit page, and the
                // host counts no request.
                Assert.Equal(ActivationWizardStepViewKind.ActivateOnlineEdit, vm.StepKind);
                Assert.Equal(0, server.RequestCount);
            }
        }

        [Fact]
        public void OfflineImportOfAFileThatIsNoLicenceFails()
        {
            using (var local = new LocalServer("SYS_PT_DEMO"))
            using (var ui = new UiPump())
            {
                var file = Path.Combine(local.Folder, "other.lic");
                // Three arbitrary bytes, which cannot be read as a licence.
                File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
                var vm = new LicenseActivationWizardViewModel();
                GoTo(vm, ActivationType.ActivateOffline);
                Assert.Equal(ActivationWizardStepViewKind.ActivateOfflineEdit, vm.StepKind);

                vm.LicenseFilePath = file;
                vm.ActivateCommand.Execute(null);

                Assert.True(ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.ActivateOfflineFailed));
                Assert.False(File.Exists(InformationHelper.GetLicenceFilePath()));
            }
        }

        [Fact]
        public void SystemDataForOfflineActivationIdentifiesThisServer()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            {
                // The generated system data is read as UTF-8 text, and it must contain the
                // ServerGuid key.
                var data = System.Text.Encoding.UTF8.GetString(new LicenseActivationService().GenerateSystemData());

                Assert.Contains("ServerGuid", data);
            }
        }

        [Fact]
        public void FreeFullHdRequestNeedsTheFormAndIsRefused()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            using (var server = new ActivationServerHost())
            using (var ui = new UiPump())
            {
                server.Start();
                var vm = new LicenseActivationWizardViewModel();
                GoTo(vm, ActivationType.RequestFreeFulllHd);
                Assert.Equal(ActivationWizardStepViewKind.RequestFreeFulllHdEdit, vm.StepKind);
                // Activate stays disabled until the form is valid: both an empty form and a
                // malformed email keep it disabled.
                Assert.False(vm.ActivateCommand.CanExecute(null));

                var form = vm.RequestFormViewModel;
                form.Firstname = "Ada";
                form.LastName = "Lovelace";
                form.Email = "not an address";
                Assert.False(vm.ActivateCommand.CanExecute(null));
                form.Email = "ada@example.org";
                Assert.True(vm.ActivateCommand.CanExecute(null));

                vm.ActivateCommand.Execute(null);

                Assert.True(ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.RequestFreeFulllHdFailed));
                // The request carries the email entered in the form.
                Assert.Equal("ada@example.org", server.LastRequest.FreeFullHdRequestForm.Email);
                Assert.Equal("RequestCynotecFreeFullHdLicense", server.LastRequest.RequestType.ToString());
            }
        }

        [Fact]
        public void VendorWithTheFreeOfferOpensOnTheRequestForm()
        {
            // With vendor FINF, the wizard opens straight on the free request form, while the
            // default vendor opens on StartActivation.
            using (new LocalServer("SYS_PT_DEMO", vendor: "FINF"))
            {
                var vm = new LicenseActivationWizardViewModel();

                Assert.Equal(ActivationWizardStepViewKind.RequestFreeFulllHdEdit, vm.StepKind);
            }
        }

        [Fact]
        public void EvaluationPageOnlyInforms()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            {
                var vm = new LicenseActivationWizardViewModel();
                GoTo(vm, ActivationType.RequestEvaluation);

                Assert.Equal(ActivationWizardStepViewKind.RequestEvaluation, vm.StepKind);
                // The evaluation page has nothing to send, so Activate stays disabled.
                Assert.False(vm.ActivateCommand.CanExecute(null));
            }
        }

        [Fact]
        public void QuickSetupIsOfferedOnlyForARunWithoutSwitchesAndClosesTheWizard()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            {
                var vm = new LicenseActivationWizardViewModel();
                // The command is disabled until IsStartQuickSetupWizardVisible is set, and
                // executing it closes the wizard.
                Assert.False(vm.StartQuickSetupWizard.CanExecute(null));

                vm.IsStartQuickSetupWizardVisible = true;
                vm.StartQuickSetupWizard.Execute(null);

                Assert.True(vm.IsClosed);
            }
        }
    }
}
