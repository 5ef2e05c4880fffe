/*
 * Builds the grid for the organizations table: id and title columns, a separate image column and a
 * banner factory. Unlike the maps table it has no organization column, and id visibility is fixed
 * at construction from the ShowIds setting.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Organizations
{
    using Garvanex.Controls;
    using Garvanex.Controls.Grids;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Utililities.Controls;
    using Garvanex.Shell.Properties;

    using DevExpress.XtraGrid.Columns;

    public class OrganizationsTableView : TableView<OrganizationsTableItem, OrganizationsTableViewModel>
    {
        public OrganizationsTableView()
        {
            // The id column uses the shared id formatter and is visible only when ShowIds is on.
            this.GridViewBinder.AddColumn(c => c.NewColumn<OrganizationsTableItem, int>(Garvanex.Shell.Properties.Resources.OrganizationsTableView_IdColumn_Caption, 75, i => i.Id)
                .FormatWith(Globals.Formatters.IdFormatter)
                .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn<OrganizationsTableItem, string>(Garvanex.Shell.Properties.Resources.OrganizationsTableView_TitleColumn_Caption, 200, i => i.Title)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer));

            // The image column renders the image type as HTML and has a fixed width. It is
            // excluded from search and sorts and groups by ItemType.
            this.GridViewBinder.AddColumn(c => c.NewColumn<OrganizationsTableItem, ImageType>(GridColumnType.Resources, null, 30, x => x.ImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false)
                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType)));

            // A new banner view is built on every call, with information and limitation panels
            // titled by the display name of the Organizations view type.
            this.BannerDelegate = () => new TableViewBannerView() { ViewModel = new TableViewBannerViewModel(new Garvanex.Shell.Views.Common.InformationViewModel(ViewType.Organizations.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.OrganizationsTableView_TableViewBanner_Infomration_Content)), new Garvanex.Shell.Views.Common.LimitiationViewModel(ViewType.Organizations.GetEnumDisplayName(), UiGlobals.ToUi(Garvanex.Shell.Properties.Resources.OrganizationsTableView_TableViewBanner_Limitiation_Content))) };
        }
    }
}
