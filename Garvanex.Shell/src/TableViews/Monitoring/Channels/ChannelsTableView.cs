/*
 * Sets up a monitoring grid of video channels by describing, in one constructor, each column's
 * value, caption, width, formatting and sort rules. Each column reads one property of a channel
 * row item, and the fluent GridViewBinder chain registers the columns in the order written.
 * Visibility of the id and organization columns depends on user settings, the session mode and the
 * enabled features. Sorting of the icon and video-lost columns uses a property other than the one
 * displayed.
 */
using System;
using System.Windows;
using CentralServer;
using CentralServerClient.ApiClient.WebApi.Monitor.Channels;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    /// <summary>
    /// Bound to ChannelsResourceTableItem rows and ChannelsTableViewModel through the generic base.
    /// The class adds no members of its own, so its only work is the column setup in the
    /// constructor.
    /// </summary>
    public class ChannelsTableView : TableView<ChannelsResourceTableItem, ChannelsTableViewModel>
    {
        /// <summary>
        /// Every column is defined here, so adding, removing or reordering a column means editing
        /// the AddColumn chain below. Captions come from the shell's resources, and the numbers
        /// passed after them are the initial column widths.
        /// </summary>
        public ChannelsTableView()
        {
            GridViewBinder
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, ImageType>(GridColumnType.Icon, null, 30,
                            x => x.ImageType)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ImageTypeToHtmlStringFormatter)
                            .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                            .SetFixedWidth()
                            .Search(false)
                            .Do(
                                x =>
                                    x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(
                                        i => i.ItemType)))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, string>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_TitleColumn_Caption, 200, x => x.Title)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, int>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_IdColumn_Caption, 75, x => x.Id)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.IdFormatter)
                            .Do(x => x.GridColumn.Visible = Garvanex.Shell.Properties.Settings.Default.ShowIds))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, TableItemStatus>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_TableItemStatusColumn_Caption,
                            100, x => x.TableItemStatus)
                            .FormatWith(Garvanex.Controls.UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, int>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_ServerTitleColumn_Caption,
                            200, x => x.ServerId)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ResourceDisplayNameFormatter)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_DeviceTitleColumn_Caption,
                            200,
                            x => x.DeviceId)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ResourceDisplayNameFormatter)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_OrganizationTitleColumn_Caption,
                            200, x => x.OrganizationId)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ResourceDisplayNameFormatter)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .Do(x => x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode && Globals.Features.Contains(Feature.Organizations)))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, DateTime?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_StatusTimeColumn_Caption,
                            100, x => x.StatusTime)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, string>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_VideoLostDurationColumn_Caption,
                            100,
                            x => x.VideoLostDurationString)
                            .Do(b => b.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ChannelsResourceTableItem, TimeSpan>(x => x.VideoLostDuration)))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_StreamBitrateColumn_Caption, 100,
                            x => x.StreamBitrate)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.Default))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, double?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_StreamFpsColumn_Caption, 100,
                            x => x.StreamFps)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.FpsFormatter))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, Size?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_StreamResolutionColumn_Caption, 100,
                            x => x.MainStreamVideoResolution)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ResolutionFormatter))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_SubstreamBitrateColumn_Caption,
                            100, x => x.SubstreamBitrate)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.Default))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, double?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_SubstreamFpsColumn_Caption, 100,
                            x => x.SubstreamFps)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.FpsFormatter))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, Size?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_SubstreamResolutionColumn_Caption,
                            100, x => x.SubStreamVideoResolution)
                            .FormatWith(Garvanex.Shell.Globals.Formatters.ResolutionFormatter))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, string>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_RecordingStatusColumn_Caption, 200, x => x.RecordingStatus)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(
                    c =>
                        c.NewTextColumn<ChannelsResourceTableItem, int?>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_RecordingErrorColumn_Caption, 200, x => x.RecordingError)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer)
                            .FormatWith(Globals.Formatters.ResultFormatter))
                .AddColumn(
                    c =>
                        c.NewColumn<ChannelsResourceTableItem, string>(Garvanex.Shell.Properties.Resources.ChannelsTableView_Monitoring_Informtion_Caption, 200, x => x.Information)
                            .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer));
        }
    }
}
