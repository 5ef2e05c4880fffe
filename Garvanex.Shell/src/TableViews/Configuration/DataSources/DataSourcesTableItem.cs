/*
 * Builds the rows and grid for the data sources table. A row wraps either a data source, whose
 * server and profile ids it copies for display, or a data source profile, whose ids stay null. The
 * view declares its columns once in its constructor. It hooks row styling so that each row is
 * coloured from the wrapped data source's profile id and enabled flag. It also supplies the banner
 * shown above the table.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using CentralServer;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;


namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
  public class DataSourcesTableItem : ResourceTableItem
  {
    /// <summary>
    /// The server and profile ids are copied here so that the server and profile columns can bind
    /// to plain properties of the row.
    /// </summary>
    public DataSourcesTableItem(DataSource dataSource)
      : base(dataSource)
    {
      ServerId = dataSource.ServerId;
      DataSourceProfileId = dataSource.ProfileId;
    }

    /// <summary>
    /// Profile rows leave ServerId and DataSourceProfileId null, so their server and profile cells
    /// have no id to format.
    /// </summary>
    public DataSourcesTableItem(DataSourceProfile dataSourceProfile)
      : base(dataSourceProfile)
    {
    }
    
    public int? ServerId { get; private set; }
    public int? DataSourceProfileId { get; private set; }
  }

  public class DataSourcesTableView : TableView<DataSourcesTableItem, DataSourcesTableViewModel>
  {
    public DataSourcesTableView()
    {
      // The server and profile columns hold ids, which are shown through the resource display name
      // formatter and sorted with the default string comparer. The type column displays
      // ResourceDisplayType but sorts and groups by ItemType.
      GridViewBinder
        .AddColumn(c => c.NewColumn(GridColumnType.Image, null, 30, (DataSourcesTableItem x) => x.ImageType)
          .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
          .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
          .SetFixedWidth().Search(false)
          .Do(x => x.Search(false)))
        .AddColumn(c => c.NewTextColumn(Resources.Table_TypeColumn_Caption, 100, (DataSourcesTableItem x) => x.ResourceDisplayType)
          .Do(x => x.GridColumn.FieldNameSortGroup = Garvanex.Infrastructure.Utililities.ReflectionHelpers.GetPropertyName((DataSourcesTableItem r) => r.ItemType)))
        .AddColumn(c => c.NewColumn<VersionableCsObjectTableItem, int>(Resources.Table_IdColumn_Caption, 75, x => x.Id)
          .FormatWith(Globals.Formatters.IdFormatter) 
          .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
        .AddColumn(c => c.NewTextColumn("Title", 200, (DataSourcesTableItem x) => x.Resource.Title)
          .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
        .AddColumn(c => c.NewTextColumn(Resources.Table_ServerColumn_Caption, 200, (DataSourcesTableItem x) => x.ServerId)
          .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
          .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
        .AddColumn(c => c.NewTextColumn(Resources.Table_DataSourceProfileColumn_Caption, 200, (DataSourcesTableItem x) => x.DataSourceProfileId)
          .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
          .CompareWith(UiGlobals.Comparers.DefaultStringComparer));

      _gridView.RowStyle += _gridView_RowStyle;

      BannerDelegate =
        () =>
          new TableViewBannerView
          {
            ViewModel =
              new TableViewBannerViewModel(
                new InformationViewModel(ViewType.DataSources.GetEnumDisplayName(), Resources.DataSourcesTableView_TableViewBanner_Information_Content), new LimitiationViewModel(ViewType.DataSources.GetEnumDisplayName(), Resources.DataSourcesTableView_TableViewBanner_Limitiation_Content))
          };
    }
    /// <summary>
    /// Rows that are not data sources keep the default style. A data source with ProfileId 0 is
    /// drawn red. A disabled one is then given the disabled colour, which replaces the red because
    /// it is assigned last, so a disabled source with profile 0 shows only as disabled.
    /// </summary>
    void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
    {
      var item = _gridView.GetRow(e.RowHandle) as DataSourcesTableItem;
      if (item == null)
        return;
      if (item.Resource.Type != ResourceType.DataSource)
        return;

      var dataSource = item.Resource as DataSource;
      if (dataSource == null)
        return;
      if (dataSource.ProfileId == 0)
      {
        e.Appearance.ForeColor = System.Drawing.Color.Red;
        e.HighPriority = true;
      }

      if (dataSource.Enabled)
        return;
      e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
      e.HighPriority = true;
    }
  }
}
