/*
 * Shows audit journal entries about user connections in a read-only grid. The constructor defines
 * the columns and hooks row double-clicks. Binding connects the view model's CSV export request to
 * the grid's exporter. A double-click runs the view model action tagged "View", but only while the
 * view is bound and such an action exists. The export handler is added in BindViewModel and
 * removed in UnbindViewModel, so binding twice without unbinding would export twice per request.
 */
using System;
using System.Linq;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Shell.Properties;
using CentralServer.Audit;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers
{
    public class AuditJournalUsersTableView : TableView<AuditJournalTableItem, AuditJournalUsersTableViewModel>
    {

        public AuditJournalUsersTableView()
        {

            // The leading unbound string column is excluded from printing, and the Id column is
            // visible only if the ShowIds setting is on when the view is built. Columns whose
            // export mode is DisplayText export their formatted text rather than the raw value.
            GridViewBinder.AddColumn(_ => _.NewColumn(GridColumnType.UnboundString, Resources.AuditJournalTableView_UnboundStringColumn_Caption, 30, DevExpress.Data.UnboundColumnType.String).Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False))
            .AddColumn(_ => _.NewColumn<AuditJournalTableItem, long>(Resources.AuditJournalTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => x.GridColumn.Visible = Settings.Default.ShowIds)) 
            .AddColumn(_ => _.NewTextColumn<AuditJournalTableItem, DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 200, x => x.DateTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
            .AddColumn(_ => _.NewColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_User_login_name,200, x => x.ObjectNameDisplayText).CompareWith(Comparers.DefaultStringComparer))
            .AddColumn(_ => _.NewColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Connection_address, 200, x => x.Text1DisplayText).CompareWith(Comparers.NaturalStringComparer))
            .AddColumn(_ => _.NewColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Connection_type, 100, x => x.Number1DisplayText).CompareWith(Comparers.DefaultStringComparer))
            .AddColumn(_ => _.NewTextColumn(Resources.AuditJournalTableView_EventColumn_Caption, 200, (AuditJournalTableItem x) => x.EventType).FormatWith(FormaterCollection.EnumDisplayNameFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
            .AddColumn(_ => _.NewTextColumn(Resources.AuditJournalTableView_ServerIdColumn_Caption, 100, (AuditJournalTableItem x) => x.ServerId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(Comparers.DefaultStringComparer).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
            .AddColumn(_ => _.NewColumn<AuditJournalTableItem, string>(Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Information, 200, x => x.TargetNameDisplayText).CompareWith(Comparers.NaturalStringComparer));

            // Makes the grid read-only, so a double-click triggers the action below rather than
            // editing a cell.
            _gridView.Readonly().CapitalizeColumnCaptions();
            _gridView.RowDoubleClicked += _gridView_RowDoubleClicked;
        }

        private AuditJournalUsersTableViewModel AuditJournalUsersTableViewModel => (AuditJournalUsersTableViewModel)ViewModel;

        private void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // Clicks that arrive while no view model is bound are ignored.
            if (IsBound)
            {
                // Object.Equals compares by value and tolerates a null Tag, and if several actions
                // carry the "View" tag, the first one wins.
                var row = TableViewModel.Actions.FirstOrDefault(x => Object.Equals(x.Tag, "View"));
                if (row != null)
                {
                    row.Execute(null);
                }
            }
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // Subscribed after the base binding has run and removed before the base unbinding, so
            // the two steps mirror each other.
            AuditJournalUsersTableViewModel.ExportToCsv += AuditJournalUsersTableViewModel_ExportToCsv;
        }

        private void AuditJournalUsersTableViewModel_ExportToCsv(object sender, AuditJournalUsersTableViewModel.ExportToCsvEventArgs e)
        {
            // Turns off the progress indicator for this export, and it stays off for any later
            // print or export from this grid.
            _gridView.OptionsPrint.ShowPrintExportProgress = false;
            // Writes the grid to the path supplied by the view model.
            _gridView.ExportToCsv(e.Path);
        }

        protected override void UnbindViewModel()
        {
            AuditJournalUsersTableViewModel.ExportToCsv -= AuditJournalUsersTableViewModel_ExportToCsv;
            base.UnbindViewModel();
        }
    }
}
