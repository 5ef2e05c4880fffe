/*
 * Builds the grid for the maps table. The constructor registers the organization, id and title
 * columns in one chained call, then adds a separate image column, and finally installs a factory
 * for the banner shown above the table. The organization and id columns are shown or hidden once,
 * at construction, based on the session mode and the ShowIds setting.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    using Garvanex.Controls;
    using Garvanex.Controls.Grids;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Utililities.Controls;
    using Garvanex.Shell.Properties;

    using DevExpress.XtraGrid.Columns;

    public class MapsTableView : TableView<MapsTableItem, MapsTableViewModel>
    {
        public MapsTableView()
        {
            // The organization column holds a nullable id, shows it through the resource
            // display-name formatter and sorts with the default string comparer. It is hidden
            // while the session is in organization mode.
            this.GridViewBinder.AddColumn(c => c.NewColumn<MapsTableItem, int?>(Garvanex.Shell.Properties.Resources.MapsTableView_OrganisationColumn_Caption, 200, x => x.OrganizationId)
                .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode))
                .AddColumn(c => c.NewColumn<MapsTableItem, int>(Garvanex.Shell.Properties.Resources.MapsTableView_IdColumn_Caption, 75, i => i.Id)
                .FormatWith(Globals.Formatters.IdFormatter)
                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn<MapsTableItem, string>(Garvanex.Shell.Properties.Resources.MapsTableView_TitleColumn_Caption, 200, i => i.Title)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer));

            // The icon column draws the item's image type as HTML using the ImageStore16 image
            // collection and is left out of search. It sorts and groups by the ItemType property
            // rather than by the image type it displays.
            this.GridViewBinder.AddColumn(c => c.NewColumn<MapsTableItem, ImageType>(GridColumnType.Resources, null, 30, x => x.ImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false)
                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType)));

            // Each call of the delegate builds a new banner with an information panel and a
            // limitation panel, both titled with the display name of the Maps view type.
            this.BannerDelegate = () => new TableViewBannerView() { ViewModel = new TableViewBannerViewModel(new Garvanex.Shell.Views.Common.InformationViewModel(ViewType.Maps.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.MapsTableView_TableViewBanner_Infomration_Content)), new Garvanex.Shell.Views.Common.LimitiationViewModel(ViewType.Maps.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.MapsTableView_TableViewBanner_Limitiation_Content))) };
        }

    }
}
