/*
 * Covers the Enterprise quick setup in three tests. The first shows the wizard in a dialog from
 * DialogUtils.CreateDialog without any server and checks the laid-out bounds of its controls. The
 * second runs the wizard's last step in a session, answers its dialog by ticking two warning
 * options and applying, and counts the stored rules. The third points CentralServerHost.Default
 * first at a branch data folder and then at a main one under a temporary parent, connects to the
 * main one, and runs the server search twice. InSession, WithDialogs and Stored come from the
 * static imports of other test classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Hosting;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;
using static CYNOTECConsole.Tests.MultipleDevicesTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The Enterprise quick setup as the console opens it: its window shows each step with its description and keeps
    /// the step buttons in view, its server search refuses a blank server title and does not offer again a server it
    /// added, and its events step makes the warning rules for the server's channels.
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
                // Pumping messages once lets the shown dialog lay out its controls, so the bounds
                // read below are the displayed ones.
                Application.DoEvents();
                var items = TableViewTests.FindAll<GarvanexWizardItem>(view).ToList();
                Assert.Equal(wizard.Steps.Count(), items.Count);
                foreach (var item in items)
                {
                    // Single throws unless exactly one label in the item shows its description.
                    // The check that follows rejects a label with no height or one that lies
                    // outside its item.
                    var description = item.Controls.OfType<Label>().Single(x => x.Text == item.Description);
                    Assert.True(description.Height > 0 && item.ClientRectangle.Contains(description.Bounds), item.Step + " " + description.Bounds);
                }
                // Both rectangles are taken in screen coordinates because the next-step button
                // sits in nested controls whose client coordinates differ from the dialog's.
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
                // Channels are counted before the step runs. With two options ticked, each channel
                // should get two rules, so three channels would give six.
                var channels = Stored<DeviceChannel>(CSObjectTypes.Channel).Length;
                // The last step is taken as the events step. The callback looks up controls by
                // name anywhere in the dialog's tree.
                WithDialogs(() => new EnterpriseWizardViewModel().Steps.Last().Run(), form =>
                {
                    ((CheckEdit)form.Controls.Find("_videoLostGenerateWarning", true).Single()).Checked = true;
                    ((CheckEdit)form.Controls.Find("_motionDetectionGenerateWarning", true).Single()).Checked = true;
                    ((IButtonControl)form.Controls.Find("_apply", true).Single()).PerformClick();
                });

                var rules = Stored<EventActionRule>(CSObjectTypes.EventActionRule);
                // Without at least one channel, both sides of the next comparison would be zero
                // and it would prove nothing.
                Assert.True(channels > 0);
                Assert.Equal(2 * channels, rules.Length);
            });
        }

        /// <summary>
        /// The server search finds the server another data folder beside this one holds, refuses it with a blank title
        /// and adds it with one; run again, it does not offer that server again.
        /// </summary>
        [Fact]
        public void TheServerSearchRefusesABlankTitleAndOffersNoServerItAdded()
        {
            // A unique folder under the temp path keeps runs apart. The outer finally removes it.
            var parent = Path.Combine(Path.GetTempPath(), "cynotec-server-search-" + Guid.NewGuid().ToString("N"));
            var previous = CentralServerHost.Default;
            try
            {
                // The branch folder is set up as a server database of its own. Default then
                // switches to the main folder, which the connection below uses, so the search can
                // see the branch as a second server.
                CentralServerHost.Default = new CentralServerHost(Path.Combine(parent, "branch"), CentralServerHost.DefaultSeedFile);
                InformationHelper.InitializeServerDatabase(Guid.NewGuid(), 60600, "Branch server");
                CentralServerHost.Default = new CentralServerHost(Path.Combine(parent, "main"), CentralServerHost.DefaultSeedFile);
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                {
                    Globals.StartSession(connection);
                    try
                    {
                        // Holds the number of servers each run saw. The expected {1, 0} means the
                        // first run offers the branch and the second, after it was added, offers
                        // nothing.
                        var found = new int[2];
                        for (var run = 0; run < 2; run++)
                            WithDialogs(() => Utils.PerformServerSearch(), form =>
                            {
                                var search = QuickSetupJobTests.Find<ServerAutoDiscoveryView>(form).ViewModel;
                                search.StartScanCommand.Execute(null);
                                var clock = System.Diagnostics.Stopwatch.StartNew();
                                // The scan is polled for up to two seconds while messages are
                                // pumped, so that results posted to this thread arrive. A run that
                                // finds nothing waits the full two seconds.
                                while (search.FoundServers.Count == 0 && clock.ElapsedMilliseconds < 2000)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(10);
                                }
                                found[run] = search.FoundServers.Count;
                                search.CancelScanCommand.Execute(null);
                                if (found[run] > 0)
                                {
                                    // A blank title is refused: OK saves nothing and the title's cell shows the error.
                                    search.FoundServers[0].ServerTitle = "";
                                    search.OkCommand.Execute(null);
                                    Application.DoEvents();
                                    // The found-servers grid is taken to be the only visible grid
                                    // with exactly one row. An error text on any of its cells
                                    // shows that the refusal reached the view.
                                    var row = TableViewTests.FindAll<DataGridView>(form).Single(x => x.Visible && x.RowCount == 1).Rows[0];
                                    Assert.Contains(row.Cells.Cast<DataGridViewCell>(), x => x.ErrorText != "");
                                    Assert.DoesNotContain(Stored<Server>(CSObjectTypes.Server), x => x.Key == search.FoundServers[0].Server.Key);
                                    search.FoundServers[0].ServerTitle = "Branch";
                                }
                                // With a valid title, OK stores the server. With nothing found,
                                // closing the form ends that run of WithDialogs.
                                if (found[run] > 0) search.OkCommand.Execute(null);
                                else form.Close();
                            });
                        Assert.Equal(new[] { 1, 0 }, found);
                    }
                    finally
                    {
                        Globals.CurrentSession.Dispose();
                    }
                }
            }
            finally
            {
                CentralServerHost.Default = previous;
                // An IOException while deleting is ignored so it cannot hide the test's own
                // result. Other exceptions still propagate.
                try { Directory.Delete(parent, true); } catch (IOException) { }
            }
        }
    }
}
