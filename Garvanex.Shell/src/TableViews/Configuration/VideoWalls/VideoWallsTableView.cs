/*
 * Lists video walls and video-wall groups in a configuration grid. The view binds six columns and
 * a banner. The view model loads rows through GetResourceData, splits them with a group filter and
 * a wall filter, and offers actions to create walls or groups, delete, edit, assign walls to a
 * group or remove them from one. Each wall becomes a VideoWallsTableItem with its screen count and
 * matrix text, and groups carry neither. The view model is enabled only when the video-walls
 * feature is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Annotations;
using DevExpress.XtraGrid.Columns;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Expression = System.Linq.Expressions.Expression;
using Garvanex.Controls;
using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls
{
    public class VideoWallsTableView : TableView<VideoWallsTableItem, VideoWallsTableViewModel>
    {
        public VideoWallsTableView()
        {
            // Columns are added in this order: organization, screen count, matrix, Id, title and
            // icon. The organization column holds a nullable id, is formatted as the resource's
            // display name and is hidden while the session is in organization mode. Id is visible
            // only when the ShowIds setting is on. The icon column has a fixed width, is excluded
            // from search and sorts and groups by ItemType.
            GridViewBinder
                .AddColumn(c =>
                    c.NewColumn<VideoWallsTableItem, int?>(Resources.VideoWallsTableView_OrganizationTitleColumn_Caption, 200, x => x.OrganizationId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => { x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode; }))
                    .AddColumn(c =>
                        c.NewColumn<VideoWallsTableItem, int>(Resources.VideoWallsTableView_ScreenCountColumn_Caption, 100, x => x.ScreenCount))
                        .AddColumn(c =>
                           c.NewColumn<VideoWallsTableItem, string>(Resources.VideoWallsTableView_MatrixColumn_Caption, 100, x => x.Matrix).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                           .AddColumn(c =>
                               c.NewColumn<VideoWallsTableItem, int>(Resources.VideoWallsTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => { x.GridColumn.Visible = Settings.Default.ShowIds; }))
                               .AddColumn(c =>
                                   c.NewColumn<VideoWallsTableItem, string>(Resources.VideoWallsTableView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                                   .AddColumn(c =>
                                        c.NewColumn<VideoWallsTableItem, ImageType>(GridColumnType.ImageType, width: 30,
                                            expression: x => x.ImageType
                                            ).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                            .SetFixedWidth().Search(false).Do(new Action<GridColumnBinder>((x) => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
                                    );
            // A fresh banner is created each time the delegate is invoked. It pairs information
            // and limitation panels, and both take the VideoWalls display name as their title.
            BannerDelegate = () => new TableViewBannerView()
            {
                ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.VideoWalls.GetEnumDisplayName(), Resources.VideoWallsTableView_TableViewBanner_Infomration_Content.ToUi()),
                                                         new LimitiationViewModel(ViewType.VideoWalls.GetEnumDisplayName(), Resources.VideoWallsTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }

    [Id("{27DC5F2C-F4FC-4154-82A3-2778DA597F35}")]
    public class VideoWallsTableViewModel : ConfigurationResourceTableViewModel<VideoWallsTableItem>
    {
        public VideoWallsTableViewModel()
        {
            // Each filter selects rows by ItemType and writes the count it is given into its
            // label. This filter covers wall groups, and the next covers single walls.
            Filters.Add(new TableFilter<VideoWallsTableItem>()
                {
                    GetIsVisible = x => x.ItemType == ResourceType.VideoWallGroup,
                    ComposeText = count => string.Format(Resources.VideoWallsTableViewModel_Filters_VideoWallGroup_Format, count)
                });
            Filters.Add(new TableFilter<VideoWallsTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.VideoWall,
                    ComposeText = count => string.Format(Resources.VideoWallsTableViewModel_Filters_VideoWall_Format, count)
                });
            UpdateFilters();

            // Creating a video wall is marked as the default action. Creating a group is added
            // next as a second create action.
            Actions.Add(new UserAction(ExecuteCreateVideoWallCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.VideoWall).NewItemCommandTitle)
            {
                IsDefault = true,
                ActionType = UserActionType.Create
            });

            Actions.Add(new UserAction(ExecuteCreateGroupCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.VideoWallGroup).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
            });

            // The shared delete, edit, assign-to-group and remove-from-group actions are added
            // through the base helpers. Group assignment is limited to the VideoWall resource
            // type.
            AddDefaultDeleteAction();
            AddAssignGroupAction(ResourceType.VideoWall);
            AddRemoveFromGroupAction();
            AddDefaultEditAction();
            IsEnabled = Globals.Features.Contains(Feature.VideoWalls);
        }

        /// <summary>
        /// The new wall is placed under the parent group held in Context, and ProcessResult handles
        /// the outcome.
        /// </summary>
        protected void ExecuteCreateVideoWallCommand()
        {
            var result = Utils.CreateResource<VideoWall>(new ResourceContext() { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        /// <summary>
        /// Works the same way as ExecuteCreateVideoWallCommand but creates a VideoWallGroup under
        /// the same parent group.
        /// </summary>
        protected void ExecuteCreateGroupCommand()
        {
            var result = Utils.CreateResource<VideoWallGroup>(new ResourceContext() { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        public override IList<VideoWallsTableItem> GetResourceData()
        {
            // Walls, wall groups and extended chroma-key overlays are requested in one read. A
            // null model is passed back as null rather than as an empty list.
            EntitySet model = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() { CSObjectTypes.VideoWall, CSObjectTypes.VideoWallGroup, CSObjectTypes.ExtendedChromakeyOverlay });
            if (model == null) return null;

            EntityMap<VideoWall> videoWalls = model.GetEntityMap<VideoWall>();
            EntityMap<VideoWallGroup> videoWallGroups = model.GetEntityMap<VideoWallGroup>();
            var result = new List<VideoWallsTableItem>();
            // Walls are added before groups, so the list opens with every wall and ends with every
            // group.
            result.AddRange(videoWalls.Select(x => new VideoWallsTableItem(x.Value)));
            result.AddRange(videoWallGroups.Select(x => new VideoWallsTableItem(x.Value)));
            return result;
        }
    }
}
