/*
 * Defines the grid layout and banner of the actions table. The constructor registers six columns
 * through the fluent GridViewBinder chain, each bound by a lambda to an ActionsTableItem property:
 * an icon, title, id, action type and the target's icon and title. It also sets BannerDelegate,
 * which builds the banner view shown with the table.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    /// <summary>
    /// Таблица действий
    /// </summary>
    public class ActionsTableView : TableView<ActionsTableItem, ActionsTableViewModel>
    {
        public ActionsTableView()
        {
            // Columns appear in the order they are added. The two icon columns draw ImageType
            // values as HTML images from ImageStore16 at a fixed 30-pixel width and are excluded
            // from search. The first icon column sorts and groups by the ItemType property name
            // rather than its image value. The target icon column cannot be sorted at all. Text
            // columns compare with DefaultStringComparer on display text, so the sort order
            // follows what the user sees. The id column's visibility is read from
            // Settings.Default.ShowIds once, when the view is constructed.
            GridViewBinder
                .AddColumn(c => c.NewColumn<ActionsTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName(
                        (ResourceTableItem i) => i.ItemType))
                )
                .AddColumn(c => c.NewColumn<ActionsTableItem, string>(Resources.ActionsTableView_TitleColumn_Caption, 200, x => x.Title)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c => c.NewColumn<ActionsTableItem, int>(Resources.ActionsTableView_IdColumn_Caption, 75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds)
                )
                .AddColumn(c => c.NewColumn<ActionsTableItem, string>(Resources.ActionsTableView_ActionTypeDisplayNameColumn_Caption, 200, x => x.ActionTypeDisplayName)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                )
                .AddColumn(c => c.NewColumn<ActionsTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.TargetImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false)
                )
                .AddColumn(c => c.NewColumn<ActionsTableItem, string>(Resources.ActionsTableView_TargetTitleColumn_Caption, 200, x => x.TargetTitle)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                );

            // Because this is a delegate, a new banner view and view model are built each time it
            // is invoked, not once at construction. Both banner parts take the display name of
            // ViewType.Actions as their title.
            BannerDelegate = () =>
            {
                var viewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Actions.GetEnumDisplayName(),
                        Resources.ActionsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Actions.GetEnumDisplayName(),
                        Resources.ActionsTableView_TableViewBanner_Limitiation_Content.ToUi()));
                return new TableViewBannerView {ViewModel = viewModel};
            };
        }
    }
}
