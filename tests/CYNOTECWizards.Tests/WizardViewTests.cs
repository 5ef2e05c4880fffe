/*
 * Builds each wizard window directly, as a ViewDialog around its dialog view with a new view
 * model, while a LocalServer and a UiPump are in place. Each test then drives the window through
 * its controls or its view model and checks which page is shown. Field reads a page's private
 * controls by reflection so that a test can click or edit them. Page asserts that the dialog view
 * holds exactly one child, the current page. The constructor configures the UI before any window
 * is made.
 */
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Wizards.ActivationWizard;
using Garvanex.Wizards.BackupRestore;
using Garvanex.Wizards.ServerSetupWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The wizards' windows as BootStrapper builds them (a ViewDialog around the wizard's dialog
    /// view): the page of the current step is shown and the controls drive the view model.
    /// </summary>
    [Collection("Local server")]
    public class WizardViewTests
    {
        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField does not return
        /// private fields declared in a base class. If no type in the chain has the field, it
        /// throws MissingFieldException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            var type = owner.GetType();
            while (type != null)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
                type = type.BaseType;
            }
            throw new System.MissingFieldException(owner.GetType().Name, name);
        }

        public WizardViewTests()
        {
            // As the program does before it shows a window (string table, formatters, icon).
            Garvanex.BootStrapper.ConfigureUi();
        }

        private static Control Page(Control dialogView)
        {
            Assert.Single(dialogView.Controls);
            return dialogView.Controls[0];
        }

        [Fact]
        public void BackupRestoreWindowFollowsTheStepsAndItsButtons()
        {
            using (new LocalServer("LocalSiteServer"))
            using (new UiPump())
            using (var dialog = new ViewDialog { Control = new BackupRestoreDialogView { ViewModel = new BackupRestoreViewModel() } })
            {
                dialog.Show();
                var view = (BackupRestoreDialogView)dialog.Control;
                Assert.IsType<BackupRestoreStartView>(Page(view));
                Assert.Equal("Backup and restore wizard", dialog.Text);

                // Clicking the page's own Next button, rather than executing the command, checks
                // that the button is wired to the view model.
                Field<GarvanexSimpleButton>(Page(view), "_next").PerformClick();

                Assert.IsType<BackupOptionsView>(Page(view));
            }
        }

        [Fact]
        public void LicenceWindowChoiceAndOkLeadToTheOfflinePage()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            using (new UiPump())
            using (var dialog = new ViewDialog { Control = new LicenseActivationWizardDialogView { ViewModel = new LicenseActivationWizardViewModel() } })
            {
                dialog.Show();
                var view = (LicenseActivationWizardDialogView)dialog.Control;
                var vm = view.LicenseActivationWizardViewModel;
                Assert.IsType<StartActivationView>(Page(view));

                // Checking the offline box must set ActivationType through its binding before OK
                // is clicked.
                Field<GarvanexCheckBox>(Page(view), "_activateOffline").CheckEdit.Checked = true;
                Assert.Equal(ActivationType.ActivateOffline, vm.ActivationType);
                Field<GarvanexSimpleButton>(Page(view), "_ok").PerformClick();

                Assert.Equal(ActivationWizardStepViewKind.ActivateOfflineEdit, vm.StepKind);
                Assert.Equal("ActivateOfflineEditView", Page(view).GetType().Name);
            }
        }

        [Fact]
        public void ServerSetupWindowEditsThePortAndMarksItInvalid()
        {
            using (new LocalServer("LocalSiteServer"))
            using (new UiPump())
            using (var dialog = new ViewDialog { Control = new ServerSetupWizardDialogView { ViewModel = new ServerSetupWizardViewModel() } })
            {
                dialog.Show();
                var view = (ServerSetupWizardDialogView)dialog.Control;
                var vm = view.ServerSetupWizardViewModel;
                var page = Page(view);
                Assert.IsType<ServerSetupEditView>(page);

                // The value is given as text, so the assertion shows that the binding parses it
                // into the integer Port.
                Field<GarvanexTextEdit>(page, "_port").EditValue = "61500";
                Assert.Equal(61500, vm.Port);

                // Port 0 must be refused: after OK the wizard stays on the ServerSetup step, and
                // IDataErrorInfo reports an error for Port.
                Field<GarvanexTextEdit>(page, "_port").EditValue = "0";
                Field<GarvanexSimpleButton>(page, "_ok").PerformClick();

                Assert.Equal(ServerSetupWizardStepViewKind.ServerSetup, vm.StepKind);
                Assert.NotNull(((System.ComponentModel.IDataErrorInfo)vm)["Port"]);
            }
        }

        [Fact]
        public void OfflineFailedPageNamesTheRefusedFile()
        {
            using (var local = new LocalServer("SYS_PT_DEMO"))
            using (var ui = new UiPump())
            using (var dialog = new ViewDialog { Control = new LicenseActivationWizardDialogView { ViewModel = new LicenseActivationWizardViewModel() } })
            {
                dialog.Show();
                var view = (LicenseActivationWizardDialogView)dialog.Control;
                var vm = view.LicenseActivationWizardViewModel;
                // The activation is given a one-byte file, which it refuses, so the failed page
                // must show this file's path.
                var file = System.IO.Path.Combine(local.Folder, "other.lic");
                System.IO.File.WriteAllBytes(file, new byte[] { 1 });
                vm.ActivationType = ActivationType.ActivateOffline;
                vm.NextCommand.Execute(null);
                vm.LicenseFilePath = file;

                vm.ActivateCommand.Execute(null);

                // The failure arrives through queued work, so the pump runs until the failed step.
                // Its return value is not checked because the next assertion reports the step that
                // was reached.
                ui.Pump(() => vm.StepKind == ActivationWizardStepViewKind.ActivateOfflineFailed);
                Assert.Equal(ActivationWizardStepViewKind.ActivateOfflineFailed, vm.StepKind);
                Assert.Equal(file, Field<Control>(Page(view), "_licenseFilename").Text);
            }
        }

        [Fact]
        public void RestoreFailedPageReportsARestore()
        {
            using (new LocalServer("LocalSiteServer"))
            using (new UiPump())
            using (var dialog = new ViewDialog { Control = new BackupRestoreDialogView { ViewModel = new BackupRestoreViewModel() } })
            {
                dialog.Show();
                var view = (BackupRestoreDialogView)dialog.Control;
                var vm = (BackupRestoreViewModel)view.ViewModel;

                vm.FlowKind = FlowKind.Restore;
                vm.NextCommand.Execute(null);
                // The error code is set before the restart into the failed flow, whose page
                // description is checked below.
                vm.ErrorCode = unchecked((int)0x8136001C);
                vm.Restart(FlowKind.RestoreFailed);

                Assert.IsType<RestoreFailedView>(Page(view));
                Assert.StartsWith("The restore failed", Field<Control>(Page(view), "_description").Text);
            }
        }
    }
}
