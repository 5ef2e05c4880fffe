/*
 * Builds the column layout of the storages monitoring grid in its constructor, binding each column
 * to a StoragesTableItem property through one fluent chain on GridViewBinder. Each column gets a
 * header from resources, a starting width and, where needed, a formatter, a comparer or an
 * alignment. Sizes render as bytes, the free-space ratio as a percent, the status as an enum
 * display name, the server id as a resource display name and the error code as result text.
 * Columns compared in DisplayText mode sort by the text the user sees, not by the raw value.
 */
#region

using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    ///     Representing a table with storages.
    /// </summary>
    public class StoragesTableView : TableView<StoragesTableItem, StoragesTableViewModel>
    {
        /// <summary>
        ///     Constructs StoragesTableView
        /// </summary>
        public StoragesTableView()
        {
            // Columns appear in the order they are added. The first is a 30-pixel, fixed-width
            // image column drawn as HTML from the 16-pixel image collection and left out of
            // search. The Id column's visibility follows the ShowIds setting as read when the view
            // is constructed, so changing the setting later does not show or hide it in an
            // existing view.
            GridViewBinder
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.ImageType, GridColumnType.Image, null, 30)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x =>
                    {
                        // The image column's sort and group field is set to the ObjectType
                        // property name, taken from a lambda instead of a literal string. Rows
                        // therefore sort and group by object type rather than by the image value.
                        x.GridColumn.FieldNameSortGroup =
                            ReflectionHelpers.GetPropertyName((VersionableCsObjectTableItem i) => i.ObjectType);
                    }))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.Title,
                    Resources.StoragesTableView_Title_Column,
                    200)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.Id,
                    Resources.StoragesTableView_Id_Column,
                    75)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .AddColumn(c => c.NewTextColumn((StoragesTableItem x) => x.TableItemStatus,
                    Resources.StoragesTableView_Status_Column,
                    100)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn((StoragesTableItem x) => x.ServerId,
                    Resources.StoragesTableView_Server_Column,
                    200)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.StatusTime,
                    Resources.StoragesTableView_Status_update_time_Column,
                    100)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.Path,
                    Resources.StoragesTableView_Path_Column,
                    200)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.FreeSpace,
                    Resources.StoragesTableView_Free_space_Column,
                    100)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                    .AlignText(HorzAlignment.Near, true))
                .AddColumn(c => c.NewTextColumn((StoragesTableItem x) => x.FreeSpaceRatio,
                    Resources.StoragesTableView_Free_space_percent_Column,
                    100)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                    .AlignText(HorzAlignment.Near, true))
                .AddColumn(c => c.NewColumn((StoragesTableItem x) => x.TotalSpace,
                    Resources.StoragesTableView_Total_space_Column,
                    100)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                    .AlignText(HorzAlignment.Near, true))
                .AddColumn(c => c.NewTextColumn((StoragesTableItem x) => x.ErrorCode,
                    Resources.StoragesTableView_Information_Column,
                    200)
                    .FormatWith(Globals.Formatters.ResultFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));

        }
    }
}
