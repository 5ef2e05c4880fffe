using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews.Audit;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// What a grid shows selected and what its view model takes as current agree: when a selection dialog opens, and
    /// after a table is read again with other rows.
    /// </summary>
    [Collection("central server")]
    public class GridSelectionTests
    {
        /// <summary>The device model dialog opens with a row shown selected; its OK, pressed at once, takes that model.</summary>
        [Fact]
        public void TheSelectionDialogsOkTakesTheRowShownSelectedWhenItOpens()
        {
            InSession(() =>
            {
                CentralServer.DeviceModel model = null;
                object shown = null;
                var ok = false;
                // The predicate accepts every model, so the grid lists them all; SelectDeviceModel
                // fills model through ref.
                WithDialogs(() => ok = Utils.SelectDeviceModel(x => true, ref model), form =>
                {
                    var grid = (GridView)TableViewTests.FindAll<DevExpress.XtraGrid.GridControl>(form).Single().MainView;
                    // Single fails unless exactly one row is selected as the dialog opens.
                    shown = grid.GetRow(grid.GetSelectedRows().Single());
                    var button = All(form).Single(x => x.Name == "_okButton");
                    Assert.True(button.Enabled, "OK is enabled");
                    ((IButtonControl)button).PerformClick();
                });
                Assert.True(ok);
                Assert.NotNull(shown);
                // Same compares references, so the dialog must hand back the very row object the
                // grid showed.
                Assert.Same(shown, model);
            });
        }

        /// <summary>
        /// The users' journal, its newest entry (an admin's) focused, filtered to the operator: View opens an entry the
        /// table lists now, not the one focused before the reload.
        /// </summary>
        [Fact]
        public void TheEntryDialogAfterAFilteredReloadShowsAListedEntry()
        {
            TableViewTests.WithView(() =>
            {
                // Logging in as operator and then as admin makes the admin's login the newest
                // journal entry, which the first assertion expects to be current.
                using (StandInServer.Connect("localhost", "operator", "Operator1")) { }
                using (StandInServer.Connect("localhost", "admin", "admin")) { }
                return new AuditJournalUsersTableView();
            }, (view, model) =>
            {
                var viewModel = (AuditJournalUsersTableViewModel)model;
                // Waits for the first read to finish and for Define filter to be enabled before
                // touching the table.
                PumpUntil(() => !viewModel.IsUpdating && All(view).First(x => x.Visible && x.Text == Resources.AuditJournalTableViewModel_Action_DefineFilter).Enabled, "the journal read");
                Assert.Equal("admin", viewModel.Current.AuditRecord.ObjectName);
                var reloaded = false;
                // A Reset on the item list marks the reload that the new filter causes;
                // subscribing before the dialog opens means that event cannot be missed.
                viewModel.Items.ListChanged += (s, e) => reloaded |= e.ListChangedType == System.ComponentModel.ListChangedType.Reset;
                WithDialogs(() => Click(view, Resources.AuditJournalTableViewModel_Action_DefineFilter), form =>
                {
                    Editor(form).ActiveViewType = Garvanex.Shell.Views.DetailViews.PageViewType.FilterSelectResources;
                    Application.DoEvents();
                    var grid = (GridView)TableViewTests.FindAll<Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl>(All(form).First(x => x.Name == "_availableResourcesGrid")).Single().MainView;
                    grid.ClearSelection();
                    // Selects only the visible row titled operator; Single fails if no row or
                    // several rows match.
                    grid.SelectRow(Enumerable.Range(0, grid.RowCount).Select(grid.GetVisibleRowHandle).Single(h => ((CentralServer.IResource)grid.GetRow(h)).Title == "operator"));
                    ((IButtonControl)All(form).First(x => x.Name == "_addButon")).PerformClick();
                    Click(form, Resources.FilterView_OkButton_Text);
                });
                // Both conditions are needed: the reset shows that the filtered read began, and
                // IsUpdating false shows that it ended.
                PumpUntil(() => reloaded && !viewModel.IsUpdating, "the journal read with the dialog's filter");
                Assert.All(viewModel.Items, x => Assert.Equal("operator", x.AuditRecord.ObjectName));

                AuditJournalTableItem opened = null;
                // View is pressed only after it is enabled again following the reload.
                PumpUntil(() => All(view).First(x => x.Visible && x.Text == Resources.AuditJournalTableViewModel_Action_View).Enabled, "View enabled after the reload");
                WithDialogs(() => Click(view, Resources.AuditJournalTableViewModel_Action_View), form =>
                {
                    opened = ((AuditEntryDetailDialogViewModel)All(form).OfType<Garvanex.Infrastructure.Bindings.IDialogView>().First().DialogViewModel).AuditEntryDetailViewModel.AuditJournalTableItem;
                    ((IButtonControl)All(form).First(x => x.Name == "_ok")).PerformClick();
                });
                // The opened entry must belong to the filtered list, so it cannot be the admin
                // entry that was focused before the reload.
                Assert.Contains(opened, viewModel.Items);
            });
        }
    }
}
