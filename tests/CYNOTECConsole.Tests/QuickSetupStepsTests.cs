using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;
using static CYNOTECConsole.Tests.MultipleDevicesTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The Enterprise quick setup as the console opens it: its window shows each step with its description and keeps
    /// the step buttons in view, and its events step makes the warning rules for the server's channels.
    /// </summary>
    [Collection("central server")]
    public class QuickSetupStepsTests
    {
        [Fact]
        public void TheEnterpriseWizardShowsEveryStepsDescriptionAndItsStepButtons()
        {
            var wizard = new EnterpriseWizardViewModel();
            wizard.Start();
            var view = new WizardView { ViewModel = wizard };
            using (var dialog = DialogUtils.CreateDialog(view, true))
            {
                dialog.Show();
                Application.DoEvents();
                var items = TableViewTests.FindAll<GarvanexWizardItem>(view).ToList();
                Assert.Equal(wizard.Steps.Count(), items.Count);
                foreach (var item in items)
                {
                    var description = item.Controls.OfType<Label>().Single(x => x.Text == item.Description);
                    Assert.True(description.Height > 0 && item.ClientRectangle.Contains(description.Bounds), item.Step + " " + description.Bounds);
                }
                var client = dialog.RectangleToScreen(dialog.ClientRectangle);
                var next = view.Controls.Find("_nextStep", true).Single();
                Assert.True(client.Contains(next.RectangleToScreen(next.ClientRectangle)), next.RectangleToScreen(next.ClientRectangle) + " " + client);
                dialog.Close();
            }
        }

        [Fact]
        public void TheEnterpriseEventsStepMakesWarningRulesForEveryChannel()
        {
            InSession(() =>
            {
                var channels = Stored<DeviceChannel>(CSObjectTypes.Channel).Length;
                WithDialogs(() => new EnterpriseWizardViewModel().Steps.Last().Run(), form =>
                {
                    ((CheckEdit)form.Controls.Find("_videoLostGenerateWarning", true).Single()).Checked = true;
                    ((CheckEdit)form.Controls.Find("_motionDetectionGenerateWarning", true).Single()).Checked = true;
                    ((IButtonControl)form.Controls.Find("_apply", true).Single()).PerformClick();
                });

                var rules = Stored<EventActionRule>(CSObjectTypes.EventActionRule);
                Assert.True(channels > 0);
                Assert.Equal(2 * channels, rules.Length);
            });
        }
    }
}
