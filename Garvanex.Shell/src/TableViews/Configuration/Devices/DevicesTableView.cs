/*
 * Sets up the grid for the device table by adding one column per DevicesTableItem property through
 * GridViewBinder in the constructor. Each column reads its value through a property expression,
 * and the formatter or comparer chained onto it controls how the cell is shown and sorted. Two
 * columns depend on outside state when they are built: the id column follows the ShowIds setting,
 * and the server column is visible only when the Servers feature is enabled.
 */
using System;

using Garvanex.Controls.Grids.Heplers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    /// <summary>
    /// Представление таблицы устройств.
    /// </summary>
    public class DevicesTableView : TableView<DevicesTableItem, DevicesTableViewModel>
    {
        /// <summary>
        /// The title, hardware id, host, model and server columns sort by their displayed text
        /// rather than by the raw value. Host uses the natural comparer, and the others use the
        /// default comparer. The id and port values pass through their own formatters before
        /// display. Visibility of the id and server columns is assigned in the Do step while each
        /// column is built.
        /// </summary>
        public DevicesTableView()
        {
            // Тип
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x =>
                    {
                        // The image column sorts and groups by the resource item type rather than
                        // by the image value.
                        x.GridColumn.FieldNameSortGroup =  ReflectionHelpers.GetPropertyName<ResourceTableItem, CentralServer.ResourceType>(i => i.ItemType);
                    }));
            // Наименование
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, String>(Resources.DevicesTableView_TitleColumn_Caption, 200, x => x.Title).CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
            // Идентификатор
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, int>(Resources.DevicesTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).
                    Do(x => x.GridColumn.Visible = Properties.Settings.Default.ShowIds));
            // IP адрес контролера
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, String>(Resources.DevicesTableView_HardwareIdColumn_Caption, 200, x => x.HardwareId).CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
            // Номер порта
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, int>(Resources.DevicesTableView_PortColumn_Caption, 40, x => x.Port).FormatWith(Globals.Formatters.PortFormater));
            // Хост
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, String>(Resources.DevicesTableView_HostColumn_Caption, 200, x => x.Host).CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText));
            // Модель устройства
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, String>(Resources.DevicesTableView_DevicesModelColumn_Caption, 200, x => x.DevicesModel).CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
            // Сервер
            GridViewBinder.AddColumn(c =>
                c.NewColumn<DevicesTableItem, String>(Resources.DevicesTableView_ServerNameColumn_Caption, 200, x => x.ServerName).CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText).Do(x => x.GridColumn.Visible = Globals.Features.Contains(Feature.Servers)));
        }
    }
}
