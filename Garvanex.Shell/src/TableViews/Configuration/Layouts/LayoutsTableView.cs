/*
 * Lists layouts and layout groups in a configuration grid. The view defines the grid columns and
 * an information banner, and the view model supplies the rows, filters and actions. Rows come from
 * GetResourceData, which reads the current session's entities and wraps each group and each layout
 * in a LayoutsTableItem; the two filters then split those rows by ItemType. The view model is
 * enabled only when the shared-layouts feature is present.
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
using Garvanex.Shell.Properties;
using Expression = System.Linq.Expressions.Expression;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    public class LayoutsTableView : TableView<LayoutsTableItem, LayoutsTableViewModel>
    {
        public LayoutsTableView()
        {
            // Three columns are bound. The Id column is visible only when the ShowIds setting is
            // on, and the Title column sorts with the default string comparer. The icon column has
            // a fixed width, is drawn as HTML from images in ImageStore16 and is left out of
            // search. Its sort and group field is set to the ItemType property, so sorting by the
            // icon orders rows by resource type.
            GridViewBinder.AddColumn(c =>
                c.NewColumn<LayoutsTableItem, int>(Resources.LayoutsTableView_IdColumn_Caption, 75, x => x.Id).FormatWith(Globals.Formatters.IdFormatter).Do(x => { x.GridColumn.Visible = Settings.Default.ShowIds; }))
                .AddColumn(c =>
                    c.NewColumn<LayoutsTableItem, string>(Resources.LayoutsTableView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                    .AddColumn(c =>
                        c.NewColumn<LayoutsTableItem, ImageType>(GridColumnType.ImageType, width: 30,
                            expression: x => x.ImageType
                            ).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                            .SetFixedWidth().Search(false).Do(new Action<GridColumnBinder>((x) => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)))
                    );
            // A new banner is built each time the delegate is invoked. It pairs an information
            // panel and a limitation panel, and both take the Layouts display name as their title.
            BannerDelegate = () => new TableViewBannerView()
                {
                    ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.Layouts.GetEnumDisplayName(), Resources.LayoutsTableView_TableViewBanner_Infomration_Content.ToUi()),
                                                             new LimitiationViewModel(ViewType.Layouts.GetEnumDisplayName(), Resources.LayoutsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
        }
    }

    [Id("{B05AB406-941C-45BF-8B4D-E94E10985F01}")]
    public class LayoutsTableViewModel : ConfigurationResourceTableViewModel<LayoutsTableItem>
    {
        public LayoutsTableViewModel()
        {
            // Each filter picks rows by ItemType and formats the count it is given into its label.
            // This filter covers layout groups, and the next covers single layouts.
            Filters.Add(new TableFilter<LayoutsTableItem>()
                {
                    GetIsVisible = x => x.ItemType == ResourceType.LayoutGroup,
                    ComposeText = count => string.Format(Resources.LayoutsTableViewModel_Filters_LayoutGroup_Format, count)
                });
            Filters.Add(new TableFilter<LayoutsTableItem>()
                {
                    GetIsVisible = x => x.ItemType == ResourceType.Layout,
                    ComposeText = count => string.Format(Resources.LayoutsTableViewModel_Filters_Layout_Format, count)
                });
            UpdateFilters();

            // Adds a create action that makes a layout group, with its caption taken from the
            // server object info for LayoutGroup.
            Actions.Add(new UserAction(ExecuteCreateGroupCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.LayoutGroup).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
            });

            AddDefaultEditAction();
            AddAssignGroupAction(ResourceType.Layout);
            AddRemoveFromGroupAction();
            AddDefaultDeleteAction();
            IsEnabled = Globals.Features.Contains(Feature.SharedLayouts);
        }

        private void ExecuteCreateGroupCommand()
        {
            // The new group is placed under the parent group held in Context, and ProcessResult
            // then handles the outcome.
            var result = Utils.CreateResource<LayoutGroup>(new ResourceContext() { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        public override IList<LayoutsTableItem> GetResourceData()
        {
            // Layouts, layout groups and extended chroma-key overlays are requested in one read. A
            // null model is passed back as null rather than as an empty list.
            EntitySet model = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() { CSObjectTypes.Layout, CSObjectTypes.LayoutGroup, CSObjectTypes.ExtendedChromakeyOverlay });
            if (model == null) return null;

            EntityMap<Layout> layouts = model.GetEntityMap<Layout>();
            EntityMap<LayoutGroup> layoutGroups = model.GetEntityMap<LayoutGroup>();
            var result = new List<LayoutsTableItem>();
            // Groups are added before layouts, so the list starts with every group and then every
            // layout.
            result.AddRange(layoutGroups.Select(x => new LayoutsTableItem(x.Value)));
            result.AddRange(layouts.Select(x => new LayoutsTableItem(x.Value)));
            return result;
        }
    }
}
