/*
 * Defines the grid for the event schedules table. Its three columns are an image-type icon, the
 * title and the id, and it adds a banner with information and limitation text. The constructor
 * builds the columns through a chained binder, so the order of the calls is the column order. The
 * data and the actions come from the paired view model named in the base type.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraGrid.Columns;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    /// <summary>
    /// The base type links this view to its item type and to the view model that supplies the rows
    /// and the actions.
    /// </summary>
    public class EventSchedulesTableView : TableView<EventSchedulesTableItem, EventSchedulesTableViewModel>
    {
        public EventSchedulesTableView()
            : base()
        {
            // The icon column is a fixed 30 pixels wide and is left out of search. It draws the
            // image type as HTML from the 16-pixel image collection. It sorts and groups by the
            // field named after ResourceTableItem.ItemType, not by the formatted cell.
            GridViewBinder.AddColumn(c => c.NewColumn<EventSchedulesTableItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).
                        SetFixedWidth().Search(false).Do(x => x.GridColumn.FieldNameSortGroup = Garvanex.Infrastructure.Utililities.ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
                .AddColumn(c => c.NewColumn<EventSchedulesTableItem, string>(Resources.EventSchedulesTableView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<EventSchedulesTableItem, int>(Resources.EventSchedulesTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => x.GridColumn.Visible = Settings.Default.ShowIds));
                 
            // The banner is made through a delegate, so a fresh view and view model are built each
            // time the base class calls it.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.EventSchedules.GetEnumDisplayName(), Resources.EventSchedulesTableView_TableViewBanner_Infomration_Content.ToUi()), new LimitiationViewModel(ViewType.EventSchedules.GetEnumDisplayName(), Resources.EventSchedulesTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}
