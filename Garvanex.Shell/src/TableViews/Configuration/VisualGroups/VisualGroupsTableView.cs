/*
 * Builds the visual groups grid. It has the same icon, title and id columns as Servers2TableView,
 * plus a banner factory. The banner pairs an information panel with a limitation panel, both
 * labelled with the VisualGroups display name.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Utililities.Controls;
    using Garvanex.Shell.Views.Common;
    using Garvanex.Shell.Views.TableViews.Configuration;

    //------------------------------------------------------------------------------
    public class VisualGroupsTableView : TableView<VisualGroupsTableItem, VisualGroupsTableViewModel>
    {
        /// <summary>
        /// With no explicit base() call, C# still runs the parameterless base constructor first, as
        /// Servers2TableView does.
        /// </summary>
        public VisualGroupsTableView()
        {
            // The icon column is uncaptioned, 30 wide, fixed, left out of search, and drawn as
            // HTML with images from the 16-pixel store.
            GridViewBinder.AddColumn(c =>
                        c.NewColumn(
                            GridColumnType.Information,
                            null,
                            30,
                            (VisualGroupsTableItem i) => i.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false).Do(x =>
                            {
                                // Sorting and grouping use the ItemType property name, so rows
                                // order by resource type rather than by image.
                                x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType);
                            }))
                    .AddColumn(c =>
                        c.NewColumn(
                            Shell.Properties.Resources.VisualGroupsTableView_TitleColumn_Caption,
                            200,
                            (VisualGroupsTableItem i) => i.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                    .AddColumn(c =>
                        c.NewColumn(
                            Shell.Properties.Resources.VisualGroupsTableView_IdColumn_Caption,
                            75,
                            (VisualGroupsTableItem i) => i.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x =>
                            {
                                // The id column's visibility is read from the ShowIds setting
                                // once, at construction.
                                x.GridColumn.Visible = Shell.Properties.Settings.Default.ShowIds;
                            }));

            // BannerDelegate is a factory, so each call builds a new banner view and view model.
            // Both panels take their text from resources passed through UiGlobals.ToUi.
            BannerDelegate = () => new TableViewBannerView()
            {
                ViewModel = new TableViewBannerViewModel(
                                new InformationViewModel(ViewType.VisualGroups.GetEnumDisplayName(), UiGlobals.ToUi(Shell.Properties.Resources.VisualGroupsTableView_TableViewBanner_Infomration_Content)),
                                new LimitiationViewModel(ViewType.VisualGroups.GetEnumDisplayName(), UiGlobals.ToUi(Shell.Properties.Resources.VisualGroupsTableView_TableViewBanner_Limitiation_Content)))
            };
        }
    }
}
