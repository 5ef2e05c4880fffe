/*
 * Defines the grid for the user sessions monitoring table. The constructor chains AddColumn calls
 * on GridViewBinder, one per column, and each call binds a column to a property of
 * UserSessionsResourceTableItem through a selector lambda, then attaches a formatter, comparer or
 * column setting. The rows come from UserSessionsTableViewModel, the second generic argument of
 * TableView, and the view keeps no data of its own. Session columns read the item's own
 * properties, while the performance columns read nullable values from its PerformanceData, so they
 * can be empty for a session.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using System;
using System.Drawing;

namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// Представление таблицы для отображения списка пользовательских сессий
    /// </summary>
    public class UserSessionsTableView : TableView<UserSessionsResourceTableItem, UserSessionsTableViewModel>
    {
        #region Constructors

        /// <summary>
        /// Создает новый экземпляр представления таблицы для отображения списка пользовательских сессий
        /// </summary>
        public UserSessionsTableView()
        {
            // The image column has no caption and a fixed width of 30, is left out of search, and
            // sorts and groups by the ItemType property name taken from ResourceTableItem instead
            // of by the image value. The Id column is hidden when Settings.Default.ShowIds is
            // false; the setting is read once, when the view is built. Title and product info
            // compare with the default string comparer, the remote address with the natural one.
            // Version has no formatter, and the item returns null when the version is empty. The
            // transfer rate passes an escaped pattern to the bytes formatter, so values show two
            // decimals and a unit followed by "/s".
            GridViewBinder
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => { x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType); })
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, string>(Resources.UserSessionsTableView_Monitoring_TitleColumn_Caption, 200, x => x.Title)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, int>(Resources.UserSessionsTableView_Monitoring_IdColumn_Caption, 75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => { x.GridColumn.Visible = Settings.Default.ShowIds; })
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, string>(Resources.UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption, 200, x => x.RemoteAddress)
                    .CompareWith(UiGlobals.Comparers.NaturalStringComparer)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, DateTime>(Resources.UserSessionsTableView_Monitoring_StartTimeColumn_Caption, 200, x => x.StartTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                )
                .AddColumn(c => c.NewTextColumn<UserSessionsResourceTableItem, UserConnectionTypes>(Resources.UserSessionsTableView_Monitoring_ConnectionType_Caption, 100, x => x.UserConnectionType)
                    .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, Version>(Resources.UserSessionsTableView_Monitoring_Version_Caption, 200, x => x.Version))
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, string>(Resources.UserSessionsTableView_Monitoring_ProductVersionInfo_Caption, 200, x => x.ProductVersionInfo)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, double?>(Resources.PerformanceData_CPULoadColumn_Caption, 100, x => x.PerformanceData.CpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, TimeSpan?>(Resources.PerformanceData_ProcessUptimeColumn_Caption, 100, x => x.PerformanceData.ProcessUptime)
                    .FormatWith(Globals.Formatters.TimespanFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, double?>(Resources.PerformanceData_ProcessCPULoadColumn_Caption, 100, x => x.PerformanceData.ProcessCpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, double?>(Resources.PerformanceData_MemoryLoadColumn_Caption, 100, x => x.PerformanceData.MemoryLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, long?>(Resources.PerformanceData_TotalPhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysTotal)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, long?>(Resources.PerformanceData_AvailablePhysicalMemoryColumn_Caption, 100, x => x.PerformanceData.MemoryPhysAvailable)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, long?>(Resources.PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryPrivateWorkingSet)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, long?>(Resources.PerformanceData_ProcessMemoryWorkingSetColumn_Caption, 100, x => x.PerformanceData.ProcessMemoryWorkingSet)
                    .FormatWith(Globals.Formatters.BytesFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, double?>(Resources.PerformanceData_NetworkLoadColumn_Caption, 100, x => x.PerformanceData.MaxNetworkLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter)
                )
                .AddColumn(c => c.NewColumn<UserSessionsResourceTableItem, long?>(Resources.PerformanceData_NetworkTransferRateColumn_Caption, 100, x => x.PerformanceData.NetworkTransferRate)
                    .FormatWith(Globals.Formatters.BytesFormatter, "{0:{{0:0.00 {{{{unit}}}}/s}}}")
                )
            ;
        }

        #endregion
    }
}
