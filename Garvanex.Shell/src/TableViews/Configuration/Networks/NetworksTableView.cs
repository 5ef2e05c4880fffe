/*
 * Lists network resources in a grid and offers the actions that work on them. NetworksTableView
 * builds the grid columns and the banner. NetworksTableViewModel supplies the rows and the create,
 * edit, delete and navigate actions. GetResourceData fetches networks and resource groups from the
 * current session in one call and wraps each Network in a NetworksTableItem. The navigate action
 * hands the single selected network to the servers view.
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

namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
	public class NetworksTableView : TableView<NetworksTableItem, NetworksTableViewModel>
	{
		public NetworksTableView()
		{
			// Columns appear in chaining order: public IP, local mask, id, title, image. The id
			// column is visible only when Settings.Default.ShowIds is set. The image column sorts
			// and groups by ItemType rather than by ImageType, and it is excluded from search.
			GridViewBinder.AddColumn(c => c.NewColumn<NetworksTableItem, string>(Resources.NetworksTableView_PublicIpColumn_Caption, 200, x => x.PublicIp)
							  .CompareWith(UiGlobals.Comparers.NaturalStringComparer))
						.AddColumn(c => c.NewColumn<NetworksTableItem, string>(Resources.NetworksTableView_LocalMaskColumn_Caption, 200, x => x.LocalMask)
							  .CompareWith(UiGlobals.Comparers.NaturalStringComparer))
						.AddColumn(c => c.NewColumn<NetworksTableItem, int>(Resources.NetworksTableView_IdColumn_Caption, 75, x => x.Id)
							  .FormatWith(Globals.Formatters.IdFormatter)
							  .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
						.AddColumn(c => c.NewColumn<NetworksTableItem, string>(Resources.NetworksTableView_TitleColumn_Caption, 200, x => x.Title)
							  .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
							.AddColumn(c => c.NewColumn<NetworksTableItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType)
							  .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
							  .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
							  .SetFixedWidth()
							  .Search(false)
							  .Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType>(i => i.ItemType)));
			// The banner comes from a delegate, so a new banner view and view model are built each
			// time the base class calls it.
			BannerDelegate = () => new TableViewBannerView
			{
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(Extensions.GetEnumDisplayName(ViewType.Networks),
					Resources.NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content.ToUi()),
					new LimitiationViewModel(Extensions.GetEnumDisplayName(ViewType.Networks),
						Resources.NetworksTableView_TableViewBanner_Limitiation_Content.ToUi()))
			};
		}
	}
	[IdAttribute("{57E03DE2-DF3A-4318-BF37-E92FD04A3446}")]
	public class NetworksTableViewModel : ConfigurationResourceTableViewModel<NetworksTableItem>
	{
		public NetworksTableViewModel()
		{
			// No filters of its own are added before this call, unlike the user buttons view
			// model.
			UpdateFilters();
			// The create action has no can-execute delegate and is marked as the default. Its
			// caption comes from the server model's object info for Network.
			Actions.Add(new UserAction(ExecuteCreateNetworkCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Network).NewItemCommandTitle)
			{
				ActionType = UserActionType.Create,
				IsDefault = true
			});
			AddDefaultEditAction();
			AddDefaultDeleteAction();
			// IsEnabled follows whether the Networks feature appears in Globals.Features.
			IsEnabled = Globals.Features.Contains(Feature.Networks);
			// This action is available only when exactly one selected row is a network (see
			// CanExecuteNavigateToServersCommand).
			Actions.Add(new UserAction(ExecuteNavigateToServersCommand, CanExecuteNavigateToServersCommand, Resources.NetworksTableViewModel_Actions_NavigateToServers_Text)
			{
				ActionType = UserActionType.Navigation
			});
		}
		void ExecuteCreateNetworkCommand()
		{
			// The new network is created under the current context's parent group, and the dialog
			// outcome goes to ProcessResult.
			var dialogResult = Utils.CreateResource<Network>(new ResourceContext { ParentGroup = Context.ParentGroup });
			ProcessResult(dialogResult);
		}
		public override System.Collections.Generic.IList<NetworksTableItem> GetResourceData()
		{
			var dataEntitySet = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.Network, CSObjectTypes.CsResourceGroup });
			// When the reader returns no set, the caller gets null rather than an empty list.
			if (dataEntitySet == null) return null;

			// Only the Network map is turned into rows. Each map value becomes one
			// NetworksTableItem, in map order with no sorting.
			var clients = dataEntitySet.GetEntityMap<Network>();

			var all = new System.Collections.Generic.List<NetworksTableItem>();
			all.AddRange(clients.Select(x => new NetworksTableItem(x.Value)));
			return all;
		}
		private bool CanExecuteNavigateToServersCommand()
		{
			var datas = Items.Where(x => x.IsSelected && x.ItemType == ResourceType.Network);
			// Count() walks the whole filtered sequence. For example, two selected networks give
			// 2, so navigation is disabled.
			return datas.Count() == 1;
		}
		private void ExecuteNavigateToServersCommand()
		{
			// The null guard covers the command being run while no network is selected.
			var data = Items.FirstOrDefault(x => x.IsSelected && x.ItemType == ResourceType.Network);
			if (data == null) return;

			// The servers view receives a one-element array holding the chosen network row.
			ChangeView(ViewType.Servers, new[] { data });
		}
	}
}
