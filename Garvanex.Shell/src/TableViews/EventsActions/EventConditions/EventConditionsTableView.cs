/*
 * Sets up the grid and banner for a table of event conditions. It builds on the shared TableView
 * base, with EventConditionsTableItem as the row type and EventConditionsTableViewModel as the
 * view model. All setup happens in the constructor. Columns are added in display order through the
 * GridViewBinder fluent chain, each reading one property of the row item, and a banner factory is
 * stored in BannerDelegate. The server columns read ServerImageType and ServerTitle, which the row
 * item takes from its resource map lookup.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    /// <summary>
    /// Таблица условий событий
    /// </summary>
    public class EventConditionsTableView : TableView<EventConditionsTableItem, EventConditionsTableViewModel>
    {
        /// <summary>
        /// The id column's visibility is read from Settings.Default.ShowIds only here, so changing
        /// that setting later does not show or hide the column in a view that already exists.
        /// </summary>
        public EventConditionsTableView()
        {
            // Five columns: type icon, title, id, server icon and server title. The first icon
            // column sorts and groups by item type, and the server icon column cannot be sorted.
            GridViewBinder
                .AddColumn(c => c.NewColumn<EventConditionsTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName(
                        (ResourceTableItem i) => i.ItemType))
                )
                .AddColumn(c => c.NewColumn<EventConditionsTableItem, string>(Resources.EventConditionsTableView_TitleColumn_Caption, 200, x => x.Title)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c => c.NewColumn<EventConditionsTableItem, int>(Resources.EventConditionsTableView_IdColumn_Caption, 75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds)
                )
                .AddColumn(c => c.NewColumn<EventConditionsTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ServerImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false)
                )
                .AddColumn(c => c.NewColumn<EventConditionsTableItem, string>(Resources.EventConditionsTableView_ServerTitleColumn_Caption, 200, x => x.ServerTitle)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                );

            // The banner delegate builds a new banner view each time it is called, titled with the
            // event conditions view type's display name.
            BannerDelegate = () =>
            {
                // Both banner blocks use the same heading, and only their content resource strings
                // differ, each passed through ToUi before display.
                var viewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.EventConditions.GetEnumDisplayName(),
                        Resources.EventConditionsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.EventConditions.GetEnumDisplayName(),
                        Resources.EventConditionsTableView_TableViewBanner_Limitiation_Content.ToUi()));
                // The object initializer sets the view model before the view is returned, so
                // whoever calls BannerDelegate receives a banner that is already bound.
                return new TableViewBannerView {ViewModel = viewModel};
            };
        }
    }
}
