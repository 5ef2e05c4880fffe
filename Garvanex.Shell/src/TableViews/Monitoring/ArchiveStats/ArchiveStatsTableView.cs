/*
 * Builds the archive statistics grid. The constructor defines seven columns bound to
 * ArchiveStatsTableItem properties, each with its formatter, and routes a row double-click to the
 * view model's action tagged "View". The handler relies on ArchiveStatsTableViewModel having added
 * that tagged action, so the tag string must match in both classes.
 */
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats 
{
  public class ArchiveStatsTableView : TableView<ArchiveStatsTableItem, ArchiveStatsTableViewModel> 
  {
    public ArchiveStatsTableView() 
    {
      // The handler checks IsBound itself, so a double-click before a view model is attached does
      // nothing.
      _gridView.RowDoubleClicked += _gridView_RowDoubleClicked;
      GridViewBinder
        .AddColumn(c => c.NewColumn(GridColumnType.ImageType, null, 30, (ArchiveStatsTableItem x) => x.ImageType)
          .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter, null)
          .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
          .SetFixedWidth()
          .Search(false)
          .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i)=> i.ItemType)))
        .AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_Channel_FieldName, 200, (ArchiveStatsTableItem x) => x.ChannelTitle)
          .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
        .AddColumn(c => c.NewColumn(Resources.ArchiveStatsTableView_BeginDate_FieldName, 200, (ArchiveStatsTableItem x) => x.BeginTime)
          .FormatWith(Globals.Formatters.GeneralDateTimeFormatter, null))
        .AddColumn(c => c.NewColumn(Resources.ArchiveStatsTableView_EndDate_FieldName, 200, (ArchiveStatsTableItem x) => x.EndTime)
          .FormatWith(Globals.Formatters.GeneralDateTimeFormatter, null))
        .AddColumn(c => c.NewColumn(Resources.ArchiveStatsTableView_Duration_FieldName, 200, (ArchiveStatsTableItem x) => x.Duration)
          .FormatWith(Globals.Formatters.TimespanFormatter, null))
        .AddColumn(c => c.NewColumn(Resources.ArchiveStatsTableView_DataSize_FieldName, 100, (ArchiveStatsTableItem x) => x.DataSize)
          .FormatWith(Globals.Formatters.BytesFormatter, null)
          .AlignText(HorzAlignment.Near, true))
        .AddColumn(c => c.NewColumn(Resources.ArchiveStatsTableView_DataSizePerDay_FieldName, 100, (ArchiveStatsTableItem x) => x.DataSizePerDay)
          .FormatWith(Globals.Formatters.BytesFormatter, null)
          .AlignText(HorzAlignment.Near, true)); 
    }

    void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e) 
    {
      if (!IsBound) 
        return;

      // The action is found by its tag, not its position. If no action carries the "View" tag, the
      // double-click is ignored.
      var view = TableViewModel.Actions.FirstOrDefault(x => Equals(x.Tag, "View"));
      if (view != null)
        view.Execute(null);
    }
  }
}
