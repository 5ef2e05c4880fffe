/*
 * Defines the column layout of a grid that lists monitored servers, one row per
 * ServersResourceTableItem. The constructor chains every column onto GridViewBinder in display
 * order. Each column gets a caption from the resources, a width, a value selector and, where
 * needed, a formatter, a comparer or a visibility rule. Two columns are shown or hidden at build
 * time: one from a user setting, one from the roles of the current session's server. The server
 * metrics come from each item's nested PerformanceData object.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using System.Windows;
using PresentationServerRoles = CentralServer.ServerRoles;
using SysP = Garvanex.Shell.Properties;
using static Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// The view is typed by its row type and ServersTableViewModel, and it adds only column
    /// configuration to the base TableView.
    /// </summary>
    public class ServersTableView : TableView<ServersResourceTableItem, ServersTableViewModel>
    {
        /// <summary>
        /// Column order in the chain is the order passed to the binder. Visibility rules inside the
        /// Do callbacks read the setting and session state when they run, so later changes to
        /// ShowIds or to the server roles are not picked up by that code.
        /// </summary>
        public ServersTableView()
        {
            // The leading tree-item column has no caption and a width of 30. It draws ImageType as
            // HTML with the 16-pixel image collection and is left out of search. Its sort and
            // group field is redirected to ItemType on the base ResourceTableItem, so ordering by
            // this column groups rows by item type rather than by the image value. Text columns
            // use the shared DefaultStringComparer; Version sets no comparer. The Synchronization
            // column is visible only when the session server's Roles flags include DataManager or
            // Processor. For example, a server with only DataManager set still shows it, and one
            // with neither flag hides it. FailoverStatus is built with NewTextColumn and formatted
            // by enum display name, like TableItemStatus. Percentages, byte sizes and the uptime
            // span each use their own shared formatter. The transfer-rate column also passes a
            // pattern to the bytes formatter whose text ends in "/s", so the value reads per
            // second.
            GridViewBinder
                .AddColumn(c => c.NewColumn(GridColumnType.TreeItem, null, 30, (ServersResourceTableItem x) => x.ImageType)
                .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                .SetFixed()
                .AllowHtmlDraw(ImageStore16.ImageCollection)
                .SetFixedWidth()
                .Search(false)
                .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType)))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_TitleColumn_Caption, 200, (ServersResourceTableItem x) => x.Title)
                    .SetFixed()
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_ConfigurationColumn_Caption, 200, (ServersResourceTableItem x) => x.Configuration)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_ConnectionColumn_Caption, 200, (ServersResourceTableItem x) => x.Connection)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption, 100, (ServersResourceTableItem x) => x.StatusTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_TableItemStatusColumn_Caption, 100, (ServersResourceTableItem x) => x.TableItemStatus)
                    .FormatWith(FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_IdColumn_Caption, 75, (ServersResourceTableItem x) => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = SysP.Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_SynchronizationColumn_Caption, 200, (ServersResourceTableItem x) => x.Synchronization)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.Visible = Globals.CurrentSession.Server.Roles.HasFlag(PresentationServerRoles.DataManager) || Globals.CurrentSession.Server.Roles.HasFlag(PresentationServerRoles.Processor)))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_ActiveConfigurationColumn_Caption, 200, (ServersResourceTableItem x) => x.ActiveConfiguration)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_FailoverServerColumn_Caption, 200, (ServersResourceTableItem x) => x.FailoverServer)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewTextColumn(SysP.Resources.ServersTableView_Monitoring_FailoverStatusColumn_Caption, 100, (ServersResourceTableItem x) => x.FailoverStatus)
                    .FormatWith(FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_FailoverClusterColumn_Caption, 200, (ServersResourceTableItem x) => x.FailoverCluster)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(SysP.Resources.ServersTableView_Monitoring_VersionColumn_Caption, 200, (ServersResourceTableItem x) => x.Version))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_CPULoadColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.CpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_ProcessUptimeColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.ProcessUptime)
                    .FormatWith(Globals.Formatters.TimespanFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_ProcessCPULoadColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.ProcessCpuLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_MemoryLoadColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.MemoryLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_TotalPhysicalMemoryColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.MemoryPhysTotal)
                    .FormatWith(Globals.Formatters.BytesFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_AvailablePhysicalMemoryColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.MemoryPhysAvailable)
                    .FormatWith(Globals.Formatters.BytesFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.ProcessMemoryPrivateWorkingSet)
                    .FormatWith(Globals.Formatters.BytesFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_ProcessMemoryWorkingSetColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.ProcessMemoryWorkingSet)
                    .FormatWith(Globals.Formatters.BytesFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_NetworkLoadColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.MaxNetworkLoad)
                    .FormatWith(Globals.Formatters.PercentFormatter))
                .AddColumn(c => c.NewColumn(SysP.Resources.PerformanceData_NetworkTransferRateColumn_Caption, 100, (ServersResourceTableItem x) => x.PerformanceData.NetworkTransferRate)
                    .FormatWith(Globals.Formatters.BytesFormatter, "{0:{{0:0.00 {{{{unit}}}}/s}}}"));
        }
    }
}
