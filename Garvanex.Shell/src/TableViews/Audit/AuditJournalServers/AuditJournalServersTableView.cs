/*
 * Shows audit journal records in a grid. The constructor builds the columns and hooks row
 * double-clicks, and the bind and unbind overrides attach a CSV export handler to the view model.
 * Exporting writes the grid to the path the view model supplies. Double-clicking a row while a
 * model is bound runs the first table action tagged "View", if one exists.
 */
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer.Audit;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Linq;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers
{
	public class AuditJournalServersTableView : TableView<AuditJournalTableItem, AuditJournalServersTableViewModel>
	{
		private AuditJournalServersTableViewModel AuditJournalServersTableViewModel
		{
			get
			{
				return (AuditJournalServersTableViewModel)this.ViewModel;
			}
		}

		public AuditJournalServersTableView()
		{
			// Columns appear in the order they are added. The first, unbound column is left out of
			// printouts. The id column is visible only if ShowIds was on when the view was built.
			// The server column turns the id into a resource name and sorts by that name. The
			// information column sorts naturally, so "2" comes before "10".
			GridViewBinder
				.AddColumn(c => c.NewColumn(GridColumnType.String, Resources.AuditJournalTableView_UnboundStringColumn_Caption, 30, UnboundColumnType.String)
					.Do(x => { ((DevExpress.XtraGrid.Columns.GridColumn)x.GridColumn).OptionsColumn.Printable = DefaultBoolean.False; }))
				.AddColumn(c => c.NewColumn<AuditJournalTableItem, long>(Resources.AuditJournalTableView_IdColumn_Caption, 75, x => x.Id)
					.FormatWith(Globals.Formatters.IdFormatter, null)
					.Do(x => { ((DevExpress.XtraGrid.Columns.GridColumn)x.GridColumn).Visible = Garvanex.Shell.Properties.Settings.Default.ShowIds; }))
				.AddColumn(c => c.NewTextColumn<AuditJournalTableItem, System.DateTime>(Resources.AuditJournalTableView_TimeColumn_Caption, 200, x => x.DateTime)
					.FormatWith(Globals.Formatters.GeneralDateTimeFormatter, null)
					.Do(x => { ((DevExpress.XtraGrid.Columns.GridColumn)x.GridColumn).ColumnEdit.ExportMode = ExportMode.Value; }))
				.AddColumn(c => c.NewTextColumn<AuditJournalTableItem, int>(Resources.AuditJournalTableView_ServerIdColumn_Caption, 100, x => x.ServerId)
					.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null)
					.CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					.Do(x => { ((DevExpress.XtraGrid.Columns.GridColumn)x.GridColumn).ColumnEdit.ExportMode = ExportMode.Value; }))
				.AddColumn(c => c.NewTextColumn<AuditJournalTableItem, CentralServer.Audit.EventType>(Resources.AuditJournalTableView_EventColumn_Caption, 200, x => x.EventType)
					.FormatWith(FormaterCollection.EnumDisplayNameFormatter, null))
				.AddColumn(c => c.NewTextColumn<AuditJournalTableItem, string>(Resources.AuditJournalServersTableView_AuditJournalServersTableView_Information, 100, x => x.Number1DisplayText)
					.CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText));
			// Runs after every column is added, so each caption is covered.
			GarvanexGridViewExtensions.CapitalizeColumnCaptions(_gridView.Readonly());
			_gridView.RowDoubleClicked += _gridView_RowDoubleClicked;
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();
			// Subscribed after the base binding and removed in UnbindViewModel before the base
			// unbinding, so the handler lives only while a model is bound.
			AuditJournalServersTableViewModel.ExportToCsv += AuditJournalServersTableViewModel_ExportToCsv;
		}

		void AuditJournalServersTableViewModel_ExportToCsv(object sender, AuditJournalServersTableViewModel.ExportToCsvEventArgs e)
		{
			_gridView.OptionsPrint.ShowPrintExportProgress = false;
			// Columns whose editor has ExportMode.Value write raw values; the others write their
			// display text.
			_gridView.ExportToCsv(e.Path);
		}

		protected override void UnbindViewModel()
		{
			AuditJournalServersTableViewModel.ExportToCsv -= AuditJournalServersTableViewModel_ExportToCsv;
			base.UnbindViewModel();
		}

		private void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
		{
			// The handler stays attached for the view's whole life, so a double-click with no
			// model bound does nothing.
			if (IsBound)
			{
				// Tags are compared with object Equals, so only a tag equal to the string "View"
				// matches.
				UserAction first = TableViewModel.Actions.FirstOrDefault(x => Equals(x.Tag, "View"));
				if (first != null)
				{
					first.Execute(null);
				}
			}
		}
	}
}
