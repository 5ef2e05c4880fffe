/*
 * Drives a SetupWizardDialogView bound to a wizard view model from Setup and checks which page
 * view the dialog shows after each Next call, then inspects controls found inside that page. Page
 * reads the dialog's current page, and Find searches the control tree for the first control of a
 * given type. Each test owns its Setup in a using block, and the view is created before any step,
 * so every later step is seen through the dialog's binding. Three flows are covered: a fresh
 * install, an install over existing data or an already installed product, and an uninstall.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Install.Bootstrapper.SetupWizard;
using Install.Bootstrapper.SetupWizard.Pages;
using Xunit;
using static Install.Bootstrapper.Tests.Setup;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The wizard's dialog as the user sees it: the page each step shows, built and bound by the
    /// dialog while the wizard moves (up to the step that starts the engine's work).
    /// </summary>
    public class WizardPagesTests
    {
        private static Control Page(SetupWizardDialogView view)
        {
            return view.CurrentPage;
        }

        /// <summary>
        /// Depth-first search: each child is tested for T before its own subtree is searched, so
        /// with children A and B the order is A, A's descendants, then B. Null comes back when no
        /// control of type T exists anywhere below parent.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                var found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void InstallPagesFollowTheStepsAndTheLicenceShowsTheAgreementFile()
        {
            using (var setup = new Setup())
            {
                var wizard = setup.Wizard();
                using (var view = new SetupWizardDialogView { ViewModel = wizard })
                {
                    view.CreateControl(); // the dialog binds its view as it shows it
                    Assert.IsType<WelcomePageView>(Page(view));
                    Next(wizard);
                    Assert.IsType<LicenseAgreementPageView>(Page(view));
                    var agreement = Find<DevExpress.XtraRichEdit.RichEditControl>(Page(view));
                    Assert.Contains("END USER LICENSE AGREEMENT", agreement.Document.Text);
                    // Set before Next, so the step after the licence page is taken with the
                    // agreement accepted.
                    wizard.IsLicenseAgreementAccepted = true;
                    Next(wizard);
                    Assert.IsType<DestinationFolderPageView>(Page(view));
                    Next(wizard);
                    Assert.IsType<ComponentSelectionPageView>(Page(view));
                    var features = Find<CheckedListBox>(Page(view));
                    Assert.Equal(wizard.Features.Count, features.Items.Count);
                    // The checklist must hold one item per wizard feature and must check as many
                    // items as the wizard has selected ids. Only counts are compared, not names or
                    // order.
                    Assert.Equal(wizard.SelectedIds.Count(), features.CheckedItems.Count);
                }
            }
        }

        [Fact]
        public void ExistingDataAndUninstallPagesBind()
        {
            using (var setup = new Setup())
            {
                // A license.dat file and server data in the program data folder, written before
                // the wizard is created, make the wizard show the existing-licence and
                // existing-configuration pages after the licence step.
                File.WriteAllText(Path.Combine(setup.ProgramData, "license.dat"), "licence");
                ExistingDataTests.CreateServerData(setup.ProgramData, 60, 4, 7);
                var wizard = setup.Wizard();
                using (var view = new SetupWizardDialogView { ViewModel = wizard })
                {
                    view.CreateControl(); // the dialog binds its view as it shows it
                    Next(wizard);
                    wizard.IsLicenseAgreementAccepted = true;
                    Next(wizard);
                    Assert.IsType<ExistingLicDetectedPageView>(Page(view));
                    Next(wizard);
                    Assert.IsType<ExistingConfDetectedPageView>(Page(view));
                }
            }
            using (var setup = new Setup())
            {
                // The quiet install must exit with 0 first, so that the second Setup, built from
                // the first with /uninstall, leads from the welcome page to the uninstall options
                // page.
                Assert.Equal(0, setup.Exec("/quiet"));
                var wizard = new Setup(setup, "/uninstall").Wizard();
                using (var view = new SetupWizardDialogView { ViewModel = wizard })
                {
                    view.CreateControl(); // the dialog binds its view as it shows it
                    Assert.IsType<WelcomePageView>(Page(view));
                    Next(wizard);
                    Assert.IsType<UninstallOptionsPageView>(Page(view));
                }
            }
        }

        [Fact]
        public void TheErrorPageTellsWhyTheInstallCannotGoOn()
        {
            using (var setup = new Setup())
            {
                // With this product recorded as installed before the wizard is made, the dialog
                // opens on the error page instead of the welcome page.
                WriteInstalledProduct("Garvanex CMS", "Central", "9.0.0.0");
                var wizard = setup.Wizard();
                using (var view = new SetupWizardDialogView { ViewModel = wizard })
                {
                    view.CreateControl(); // the dialog binds its view as it shows it
                    Assert.IsType<ErrorPageView>(Page(view));
                    var message = Find<Garvanex.Controls.Controls.GarvanexMemoEdit>(Page(view));
                    // The memo's value must equal the wizard's ErrorMessage, which shows that the
                    // page binds that text.
                    Assert.Equal(wizard.ErrorMessage, message.EditValue);
                }
            }
        }
    }
}
