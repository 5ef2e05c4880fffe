/*
 * Builds the video wall monitoring grid and attaches an information banner to it. The constructor
 * chains six columns on GridViewBinder in display order: icon, title, Id, screen index, user and
 * remote address. It then sets BannerDelegate to a factory rather than to a finished view, so each
 * call builds a new banner. That banner pairs an information part with a limitation part.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using UiResources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    /// <summary>
    /// Pairs the VideoWallsResourceTableItem row type with VideoWallsTableViewModel through
    /// TableView's type arguments.
    /// </summary>
    public class VideoWallsTableView : TableView<VideoWallsResourceTableItem, VideoWallsTableViewModel>
    {
        /// <summary>
        /// The Id column reads ShowIds once, here. The screen column shows ScreenIndex through the
        /// display-index formatter. The user column binds the numeric UserId, shows a display name
        /// for it and right-aligns the text. The remote address column uses the natural string
        /// comparer instead of the default one. Both banner parts take the MonitorVideoWalls
        /// display name as their title and pass their resource text through ToUi.
        /// </summary>
        public VideoWallsTableView()
        {
            // The icon column is sorted and grouped by ItemType rather than by the image value,
            // and it is not searched.
            GridViewBinder.AddColumn(c => c.NewColumn(ImageType.ResourceType, (VideoWallsResourceTableItem x) => x.ImageType, 30)
                                            .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                            .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                            .SetFixedWidth()
                                            .Search(false)
                                            .Do(x=>x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i)=>i.ItemType))
                                   )
                            .AddColumn(c => c.NewColumn(UiResources.VideoWallsTableView_Monitoring_TitleColumn_Caption, 200, (VideoWallsResourceTableItem x) => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                            .AddColumn(c => c.NewColumn(UiResources.VideoWallsTableView_Monitoring_IdColumn_Caption, 75, (VideoWallsResourceTableItem x) => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => x.GridColumn.Visible = Properties.Settings.Default.ShowIds))
                            .AddColumn(c => c.NewColumn(UiResources.VideoWallsTableView_Monitoring_ScreenGuidColumn_Caption, 200, (VideoWallsResourceTableItem x) => x.ScreenIndex).FormatWith(Globals.Formatters.DisplayIndexFormatter))
                            .AddColumn(c => c.NewColumn(UiResources.VideoWallsTableView_Monitoring_UserIdColumn_Caption, 200, (VideoWallsResourceTableItem x) => x.UserId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer).RightAlignContent())
                            .AddColumn(c => c.NewColumn(UiResources.VideoWallsTableView_Monitoring_RemoteAddressColumn_Caption, 200, (VideoWallsResourceTableItem x) => x.RemoteAddress).CompareWith(UiGlobals.Comparers.NaturalStringComparer));

            // The banner explains the monitored video walls and what the view cannot show.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.MonitorVideoWalls.GetEnumDisplayName(), UiResources.VideoWallsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.MonitorVideoWalls.GetEnumDisplayName(), UiResources.VideoWallsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }
}
