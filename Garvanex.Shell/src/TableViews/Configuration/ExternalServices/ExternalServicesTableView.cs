/*
 * Sets up the external services grid with icon, title, id and group columns bound to
 * ExternalServicesTableItem, and supplies an information and limitation banner for the view.
 */
using CentralServer;

using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    public class ExternalServicesTableView : TableView<ExternalServicesTableItem, ExternalServicesTableViewModel>
    {
        public ExternalServicesTableView()
        {
            // The icon column draws the item's ImageType as HTML, has a fixed width and is left
            // out of search, yet it sorts and groups by the ItemType property, so ordering by it
            // clusters rows by resource type. The id column is shown only while
            // Settings.Default.ShowIds is set. The nullable GroupId is formatted as a resource
            // display name and sorted by that displayed text, not by the numeric id.
            GridViewBinder
                .AddColumn(c => c.NewColumn<ExternalServicesTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
                .AddColumn(c => c.NewColumn<ExternalServicesTableItem, string>(Resources.ServersTableView_TitleColumn_Caption, 200, x => x.Title)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<ExternalServicesTableItem, int>(Resources.ServersTableView_IdColumn_Caption, 75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn<ExternalServicesTableItem, int?>(Resources.ExternalServicesTableView_GroupColumn_Caption, 200, x => x.GroupId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));

            // Because the banner comes from a delegate, a new TableViewBannerView is built on each
            // call. Both of its parts are titled with the view type's display name and take their
            // text from resources passed through UiGlobals.ToUi.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.ExternalServices.GetEnumDisplayName(), UiGlobals.ToUi(Resources.ExternalServicesTableView_TableBanner_Infomration_Content)),
                    new LimitiationViewModel(ViewType.ExternalServices.GetEnumDisplayName(), UiGlobals.ToUi(Resources.ExternalServicesTableView_TableBanner_Limitiation_Content)))
            };
        }
    }
}
