/*
 * Opens each wizard as the program does, by running BootStrapperTests.Main with its command-line
 * switch, and collects faults from every page it reaches. FaultsOfPages hooks the dialog-showing
 * event and the idle event. Once a visible ViewDialog exists, the idle handler runs a no-op step
 * and then each given step on the dialog's control. After every step it gathers LayoutCheck faults
 * and TextFaults, then closes the window. Steps drive view model commands and use Until to pump
 * messages until the expected step appears. AssertNone fails with every fault listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYNOTECConsole.Tests;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Wizards.ActivationWizard;
using Garvanex.Wizards.BackupRestore;
using Garvanex.Wizards.MigrateArchivesWizard;
using Garvanex.Wizards.ServerSetupWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The wizards' pages as the program opens them (BootStrapper.Main with its switch, its window shown): on each
    /// page every label says what its box holds (none shows its own designer name, such as "Garvanex label1"),
    /// every check box and captioned box has its caption, and every box lies inside its page (LayoutCheck).
    /// </summary>
    [Collection("Local server")]
    public class WizardLabelsTests
    {
        /// <summary>
        /// Runs the program with <paramref name="args"/>; once its window is up, looks at its first page and at the
        /// page each of <paramref name="steps"/> brings up, then closes the window. Messages it would show are
        /// answered No and counted as faults; its progress windows are shown.
        /// </summary>
        internal static List<string> FaultsOfPages(string[] args, params Action<Control>[] steps)
        {
            // Both handlers below fill this list, and it is returned after Main has returned.
            var faults = new List<string>();
            EventHandler<DialogUtils.DialogShowingEventArgs> answer = (s, e) =>
            {
                var message = e.Form as MessageDialog;
                // Other forms are not cancelled and show as usual, which the idle handler needs in
                // order to find the wizard window.
                if (message == null) return;
                faults.Add("message: " + message.Message);
                e.Form.DialogResult = DialogResult.No;
                e.Cancel = true;
            };
            // Declared before it is assigned so that the lambda can unsubscribe itself.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Idle fires repeatedly before the wizard window is up. Until a visible ViewDialog
                // exists, the handler returns and stays subscribed.
                var dialog = Application.OpenForms.OfType<ViewDialog>().FirstOrDefault(x => x.Visible);
                if (dialog == null) return;
                // Unsubscribing first makes the inspection run once, although the steps pump
                // messages and more Idle events follow.
                Application.Idle -= idle;
                try
                {
                    // The leading no-op step checks the first page as it opens, before any given
                    // step changes it. With no steps, only that page is checked.
                    foreach (var step in new Action<Control>[] { x => { } }.Concat(steps))
                    {
                        step(dialog.Control);
                        Application.DoEvents();
                        // Faults are read after DoEvents, so the messages raised by the step have
                        // been processed first.
                        faults.AddRange(Faults(dialog));
                    }
                }
                catch (Exception ex)
                {
                    // A throwing step or check becomes a fault instead of escaping, so the window
                    // below still closes. The steps after it are skipped.
                    faults.Add(ex.ToString());
                }
                // Closes the wizard window whether or not the steps succeeded, letting the run
                // started by Main end.
                dialog.Close();
            };
            DialogUtils.DialogShowing += answer;
            Application.Idle += idle;
            try
            {
                // Application.Idle belongs to this thread, so Main runs the program here and the
                // handlers inspect it from inside its message loop. The exit code must be 0.
                Assert.Equal(0, BootStrapperTests.Main(args));
            }
            finally
            {
                // Also removed here because a run that never showed a ViewDialog leaves the idle
                // handler subscribed.
                Application.Idle -= idle;
                DialogUtils.DialogShowing -= answer;
            }
            return faults;
        }

        private static IEnumerable<string> Faults(ViewDialog dialog)
        {
            // The prefix is the type name of the dialog view's single child, the current page.
            // With any other child count it is empty.
            var page = dialog.Control.Controls.Count == 1 ? dialog.Control.Controls[0].GetType().Name : "";
            // Each fault is prefixed with the page name, so it reads as the page type, a colon,
            // then the fault text.
            return LayoutCheck.Faults(dialog).Concat(TextFaults(dialog.Control)).Select(x => page + ": " + x);
        }

        /// <summary>
        /// A label showing its own name spelled out, a check box or captioned box without its caption, or a check box
        /// too narrow for its caption.
        /// </summary>
        private static IEnumerable<string> TextFaults(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // The continue also skips the recursion below, so a hidden control's children are
                // never checked.
                if (!control.Visible) continue;
                var isLabel = control is Label || control is LabelControl;
                // Both sides go through Spoken. For example, a label named _firstName that shows
                // "First name:" matches, because each side becomes "first name".
                if (isLabel && !string.IsNullOrEmpty(control.Name) && Spoken(control.Name) == Spoken(control.Text))
                    yield return control.Name + " shows \"" + control.Text + "\"";
                // && binds tighter than ||, so a blank CheckEdit text and a shown but blank box
                // caption are alternatives. The width check runs only when neither holds, so a
                // control yields at most one caption fault.
                var box = control as GarvanexEditBox;
                if (control is CheckEdit && string.IsNullOrWhiteSpace(control.Text)
                    || box != null && box.IsCaptionVisible && string.IsNullOrWhiteSpace(box.Caption))
                    yield return control.Name + " has no caption";
                else if (control is CheckEdit && control.GetPreferredSize(System.Drawing.Size.Empty).Width > control.Width)
                    yield return control.Name + " cuts off its caption";
                // Recursing into every visible control reaches labels and boxes nested in panels
                // at any depth.
                foreach (var fault in TextFaults(control))
                    yield return fault;
            }
        }

        /// <summary>Runs the window's posted work until <paramref name="done"/> holds; throws after 20 s.</summary>
        internal static void Until(Func<bool> done)
        {
            // The condition is checked before each pass, so a step already reached returns at
            // once. Otherwise each pass pumps messages and then sleeps 10 ms.
            for (var end = DateTime.UtcNow.AddSeconds(20); !done(); System.Threading.Thread.Sleep(10))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("the page did not come");
                Application.DoEvents();
            }
        }

        private static string Spoken(string text)
        {
            // Trims underscores, spaces, colons and dots, then splits lower-to-upper boundaries
            // and lower-cases the result. For example, "_email" and "Email:" both become "email".
            return Regex.Replace(text.Trim('_', ' ', ':', '.'), "(?<=[a-z])(?=[A-Z])", " ").ToLowerInvariant();
        }

        internal static void AssertNone(List<string> faults)
        {
            // The failure message puts each fault on its own line, so one run reports all of them.
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void ServerSetupPagesNameTheirBoxes()
        {
            var faults = new List<string>();
            // The control FaultsOfPages passes to each step is the dialog view, which holds the
            // wizard's view model.
            Func<Control, ServerSetupWizardViewModel> wizard = x => ((ServerSetupWizardDialogView)x).ServerSetupWizardViewModel;
            using (new LocalServer("LocalSiteServer"))
                faults.AddRange(FaultsOfPages(new[] { "/configureserver" }, x =>
                {
                    // Sets a port, runs the setup and waits for the completed step, so that the
                    // last page is checked as well as the first.
                    wizard(x).Port = 61000;
                    wizard(x).SetupCommand.Execute(null);
                    Until(() => wizard(x).StepKind == ServerSetupWizardStepViewKind.SererSetupCompleted);
                }));
            // With isConfigured false, only the page the wizard opens on is checked.
            using (new LocalServer("GlobalScanningServer", isConfigured: false))
                faults.AddRange(FaultsOfPages(new[] { "/configureserver" }));
            AssertNone(faults);
        }

        [Fact]
        public void LicencePagesNameTheirBoxes()
        {
            // Each step executes Cancel, sets the activation type and executes Next. The page
            // checked after the step is the one Next leads to for that type.
            Action<LicenseActivationWizardViewModel, ActivationType> open = (vm, type) =>
            {
                vm.CancelCommand.Execute(null);
                vm.ActivationType = type;
                vm.NextCommand.Execute(null);
            };
            Func<Control, LicenseActivationWizardViewModel> wizard = x => ((LicenseActivationWizardDialogView)x).LicenseActivationWizardViewModel;
            var faults = new List<string>();
            using (new LocalServer("SYS_PT_DEMO"))
                faults.AddRange(FaultsOfPages(new[] { "/managelicense" },
                    x => open(wizard(x), ActivationType.ActivateOnline),
                    x => open(wizard(x), ActivationType.ActivateOffline),
                    x => open(wizard(x), ActivationType.RequestEvaluation)));
            using (new LocalServer("SYS_PT_DEMO", vendor: "FINF"))
                faults.AddRange(FaultsOfPages(new[] { "/managelicense" }));
            using (var local = new LocalServer("SYS_PT_DEMO"))
            {
                // Behind the licence check: the licence file reads as the licence set here.
                local.Host.SetLicense(new CentralServer.License { Type = CentralServer.LicenseTypes.Global, ChannelCount = 16 });
                System.IO.File.WriteAllText(CentralServer.InformationHelper.GetLicenceFilePath(), "licence");
                faults.AddRange(FaultsOfPages(new[] { "/managelicense" },
                    x => open(wizard(x), ActivationType.UpgradeOnline),
                    x => open(wizard(x), ActivationType.Remove),
                    x =>
                    {
                        // Until pumps messages so that the removal can reach RemoveOfflineRemoved,
                        // and throws after 20 seconds if it never does.
                        wizard(x).ActivateCommand.Execute(null);
                        Until(() => wizard(x).StepKind == ActivationWizardStepViewKind.RemoveOfflineRemoved);
                    }));
            }
            AssertNone(faults);
        }

        [Fact]
        public void BackupRestorePagesNameTheirBoxes()
        {
            Func<Control, BackupRestoreViewModel> wizard = x => (BackupRestoreViewModel)((BackupRestoreDialogView)x).ViewModel;
            // Executes Next once and waits until the current step's ViewKind, cast to
            // BackupRestoreStepKind, equals the expected page.
            Action<Control, BackupRestoreStepKind> nextUntil = (x, page) =>
            {
                wizard(x).NextCommand.Execute(null);
                Until(() => (BackupRestoreStepKind)wizard(x).CurrentStep.ViewKind == page);
            };
            using (new LocalServer("LocalSiteServer"))
                AssertNone(FaultsOfPages(new[] { "/backuprestore" },
                    x => nextUntil(x, BackupRestoreStepKind.BackupOptions),
                    x => nextUntil(x, BackupRestoreStepKind.BackupSuccess),
                    x =>
                    {
                        // Restart switches the wizard from the finished backup into the restore
                        // flow before it moves to the restore points page.
                        wizard(x).Restart(FlowKind.Restore);
                        nextUntil(x, BackupRestoreStepKind.RestorePoints);
                    },
                    x =>
                    {
                        var points = wizard(x).RestoreViewModel.RestorePointsViewModel;
                        // Single throws unless exactly one restore point is listed after the
                        // backup steps above. The throw is recorded as a fault by FaultsOfPages.
                        points.Current = points.Items.Single();
                        nextUntil(x, BackupRestoreStepKind.RestoreOptions);
                    },
                    x => nextUntil(x, BackupRestoreStepKind.RestoreSuccess)));
        }

        [Fact]
        public void MigrateArchivesPagesNameTheirBoxes()
        {
            Func<Control, MigrateArchivesViewModel> wizard = x => ((MigrateArchivesDialogView)x).MigrateArchivesWizardViewModel;
            using (new LocalServer("Evidence"))
                AssertNone(FaultsOfPages(new[] { "/migratearchives" }, x =>
                {
                    wizard(x).MigrateCommand.Execute(null);
                    // Waiting for the completed step makes the migration's final page the second
                    // one checked.
                    Until(() => wizard(x).StepKind == MigrateArchivesWizardStepViewKind.MigrateArchivesCompleted);
                }));
        }
    }
}
