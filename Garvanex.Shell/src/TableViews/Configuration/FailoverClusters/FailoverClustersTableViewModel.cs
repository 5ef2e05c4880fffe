/*
 * Supplies the failover cluster table with rows and with its create, navigate-to-servers, delete
 * and edit actions. GetResourceData reads clusters and permissions from the current session and
 * wraps each cluster in a table item. Navigation hands the selected cluster to the Servers2 view.
 * The whole view is enabled only when the Failovers feature is in the global feature set.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using System.Collections.Generic;
using System.Linq;
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters
{
	[Id("{97BC5755-F33D-43CC-9DF6-8841E0380143}")]
	public class FailoverClustersTableViewModel : ConfigurationResourceTableViewModel<FailoverClustersTableItem>
	{
		public FailoverClustersTableViewModel() : base()
		{
			UpdateFilters();
			// Create is the default action and passes no can-execute check, so it is always
			// offered.
			Actions.Add(new UserAction(ExecuteCreateFailoverClusterCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.FailoverCluster).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
			Actions.Add(new UserAction(ExecuteNavigateToServersCommand, CanExecuteNavigateToServersCommand, Resources.FailoverClustersTableViewModel_Actions_NavigateToServers_Text) { ActionType = UserActionType.Navigation });
			AddDefaultDeleteAction();
			AddDefaultEditAction();
			IsEnabled = Globals.Features.Contains(Feature.Failovers);
		}
		private bool CanExecuteNavigateToServersCommand()
		{
			// Navigation is allowed only when exactly one selected row is a failover cluster; with
			// none, or with two selected clusters, it is disabled.
			var c = Items.Where(x => x.IsSelected && x.ItemType == ResourceType.FailoverCluster);
			return c.Count() == 1;
		}
		private void ExecuteNavigateToServersCommand()
		{
			// Checks the selection again when run, takes the first selected cluster and returns
			// without changing view if there is none.
			var cluster = Items.FirstOrDefault(x => x.IsSelected && x.ItemType == ResourceType.FailoverCluster);
			if (cluster == null)
				return;

			ChangeView(ViewType.Servers2, new FailoverClustersTableItem[] { cluster });
		}
		protected void ExecuteCreateFailoverClusterCommand()
		{
			var result = Common.Utils.CreateResource<FailoverCluster>(null);
			ProcessResult(result);
		}
		public override IList<FailoverClustersTableItem> GetResourceData()
		{
			// Permissions are requested together with the clusters. If no data comes back, the
			// method returns null, not an empty list.
			var ss = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() { CSObjectTypes.FailoverCluster, CSObjectTypes.Permissions });
			if (ss == null)
				return null;

			var list = ss.GetEntityMap<FailoverCluster>();
			var data = new List<FailoverClustersTableItem>();
			data.AddRange(list.Select(x => new FailoverClustersTableItem(x.Value)));
			return data;
		}
	}
}
