/*
 * Defines the grid for the recording tracks table, with one column for each displayed
 * TracksTableItem property. A fluent binder adds the columns in display order. Resource ids are
 * rendered through display-name formatters, enums through an enum display-name formatter, and
 * times through a general date-time formatter.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;
using System.ComponentModel.Design;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    public class TracksTableView : TableView<TracksTableItem, TracksTableViewModel>
    {
        /// <summary>
        /// Columns that pair the default string comparer with ColumnSortMode.DisplayText sort by
        /// their formatted text, not by the underlying id. For example, channels with ids 9 and 10
        /// are ordered by their titles, not by number. This applies to channel, server, device,
        /// recording storage, recording directory and information.
        /// </summary>
        public TracksTableView()
        {
            // The column order is icon, channel, stream type, status, server, device, status time,
            // recording storage, recording directory and information. The icon column has width
            // 30, a fixed width, HTML drawing from the 16-pixel image collection, and is left out
            // of search. Its sort and group field name is set to the ItemType property of
            // ResourceTableItem, read by reflection, instead of ImageType. The information column
            // shows RecordingError through the result formatter.
            GridViewBinder
                        .AddColumn(c => c.NewColumn<TracksTableItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                        .SetFixedWidth()
                        .Search(false)
                        .Do(x => ((DevExpress.XtraGrid.Columns.GridColumn)x.GridColumn).FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType)))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, int>(Resources.TracksTableView_Channel_Column, 200, x => x.ChannelId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, CentralServer.RecordingStreamTypes>(Resources.TracksTableView_Stream_type_Column, 100, x => x.RecordingStreamType)
                        .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, TableItemStatus>(Resources.TracksTableView_Status_Column, 100, x => x.TableItemStatus)
                        .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, int>(Resources.TracksTableView_Server_Column, 200, x => x.ServerId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Device_Column, 200, x => x.DeviceId)
                        .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                        .AddColumn(c => c.NewColumn<TracksTableItem, DateTime?>(Resources.TracksTableView_Status_time_Column, 100, x => x.StatusTime)
                        .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Recording_storage_Column, 200, x => x.RecordingStorageId)
                        .FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                        .AddColumn(c => c.NewColumn<TracksTableItem, string>(Resources.TracksTableView_Recording_directory_Column, 200, x => x.RecordingDirectory)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                        .AddColumn(c => c.NewTextColumn<TracksTableItem, int?>(Resources.TracksTableView_Information_Column, 200, x => x.RecordingError)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                        .FormatWith(Globals.Formatters.ResultFormatter));
        }
    }
}
