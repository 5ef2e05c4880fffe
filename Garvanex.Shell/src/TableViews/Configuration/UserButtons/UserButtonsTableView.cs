/*
 * Shows user buttons and user button groups together in one grid, with create, edit, delete and
 * group-membership actions. UserButtonsTableView sets up the columns and banner.
 * UserButtonsTableViewModel loads both kinds of resource into a single list sorted by item type
 * and title, and it registers two filters that count the rows of each kind. Both create commands
 * place the new resource under the current context's parent group.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
	public class UserButtonsTableView : TableView<UserButtonsTableItem, UserButtonsTableViewModel>
	{
		public UserButtonsTableView()
		{
			// The organization column holds a nullable id. It is shown through
			// ResourceDisplayNameFormatter, compared with the string comparer, and hidden when the
			// session is in organization mode. The id column follows ShowIds. The image column
			// sorts and groups by ItemType and is left out of search.
			GridViewBinder.AddColumn(c => c.NewColumn<UserButtonsTableItem, int?>(Resources.UserButtonsTableView_OrganizationTitleColumn_Caption, 200, x => x.OrganizationId)
							  .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
							  .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
							  .Do(x => x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode))
						.AddColumn(c => c.NewColumn<UserButtonsTableItem, string>(Resources.UserButtonsTableView_TitleColumn_Caption, 200, x => x.Title)
							  .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
						.AddColumn(c => c.NewColumn<UserButtonsTableItem, int>(Resources.UserButtonsTableView_IdColumn_Caption, 75, x => x.Id)
							  .FormatWith(Globals.Formatters.IdFormatter)
							  .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
						.AddColumn(c => c.NewColumn<UserButtonsTableItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType)
							  .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
							  .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
							  .SetFixedWidth()
							  .Search(false)
							  .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)));
			// A new banner view is built on each delegate call, using the UserButtons view type's
			// display name for both panels.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(Extensions.GetEnumDisplayName(ViewType.UserButtons),
					Resources.UserButtonsTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(Extensions.GetEnumDisplayName(ViewType.UserButtons),
						Resources.UserButtonsTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
	[IdAttribute("{EBB4EA4B-1754-417F-9418-9D743AB700B5}")]
	public class UserButtonsTableViewModel : ConfigurationResourceTableViewModel<UserButtonsTableItem>
	{
		public UserButtonsTableViewModel()
		{
			// Each filter matches one ItemType. ComposeText puts the matching row count into its
			// resource format string; for example, a count of 3 is formatted into the group
			// caption.
			Filters.Add(new TableFilter<UserButtonsTableItem>
			{
				GetIsVisible = x => x.ItemType == ResourceType.UserButtonGroup,
				ComposeText = count => string.Format(Resources.UserButtonsTableViewModel_Filters_UserButtonGroup_Format, count)
			});
			Filters.Add(new TableFilter<UserButtonsTableItem>
			{
				GetIsVisible = x => x.ItemType == ResourceType.UserButton,
				ComposeText = count => string.Format(Resources.UserButtonsTableViewModel_Filters_UserButton_Format, count)
			});
			// UpdateFilters runs after both filters are added, so it sees them.
			UpdateFilters();
			// Creating a user button is the default action. Creating a group is a second,
			// non-default create action.
			Actions.Add(new UserAction(ExecuteCreateUserButtonCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.UserButton).NewItemCommandTitle)
			{
				ActionType = UserActionType.Create,
				IsDefault = true
			});
			Actions.Add(new UserAction(ExecuteCreateGroupCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.UserButtonGroup).NewItemCommandTitle)
			{
				ActionType = UserActionType.Create
			});
			AddDefaultDeleteAction();
			// The assign-group action is given ResourceType.UserButton.
			AddAssignGroupAction(ResourceType.UserButton);
			AddRemoveFromGroupAction();
			AddDefaultEditAction();
			// IsEnabled reflects whether the UserButtons feature is present in Globals.Features.
			IsEnabled = Globals.Features.Contains(Feature.UserButtons);
		}
		public void ExecuteCreateUserButtonCommand()
		{
			var dialogResult = Utils.CreateResource<UserButton>(new ResourceContext { ParentGroup = Context.ParentGroup });
			ProcessResult(dialogResult);
		}
		protected void ExecuteCreateGroupCommand()
		{
			// Same flow as creating a button, but for a UserButtonGroup.
			var dialogResult = Utils.CreateResource<UserButtonGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
			ProcessResult(dialogResult);
		}
		public override System.Collections.Generic.IList<UserButtonsTableItem> GetResourceData()
		{
			var dataEntitySet = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.UserButton, CSObjectTypes.UserButtonGroup, CSObjectTypes.CsResourceGroup });
			// Buttons, button groups and resource groups are requested together. A null set makes
			// the method return null.
			if (dataEntitySet == null) return null;

			var clients = dataEntitySet.GetEntityMap<UserButton>();
			var clientGroups = dataEntitySet.GetEntityMap<UserButtonGroup>();

			var all = new System.Collections.Generic.List<UserButtonsTableItem>();
			all.AddRange(clients.Select(x => new UserButtonsTableItem(x.Value)));
			all.AddRange(clientGroups.Select(x => new UserButtonsTableItem(x.Value)));
			// Rows are ordered by ItemType first, so buttons and groups stay in separate blocks.
			// Within each block they are ordered by Title.
			return all.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();
		}
	}
}
