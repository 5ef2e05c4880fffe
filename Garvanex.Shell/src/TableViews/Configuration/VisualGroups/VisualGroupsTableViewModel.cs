/*
 * Lists visual groups in a configuration table with create, edit and delete actions. The table is
 * enabled only when the visual-groups feature is present. GetResourceData reads visual-group and
 * root objects from the current session and wraps each visual group in a table item. The create
 * action passes the table's current parent group to the shared resource-creation helper.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

#endregion

namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
	using Infrastructure.Annotations;

	[Id("{855552B4-73A9-44C2-B8D5-AA4E3729EE37}")]
	public class VisualGroupsTableViewModel : ConfigurationResourceTableViewModel<VisualGroupsTableItem>
	{
		public VisualGroupsTableViewModel()
		{
			UpdateFilters();

			Actions.Add(new UserAction(ExecuteCreateVisualGroupCommand, text : Resources.VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text) { ActionType = UserActionType.Create, IsDefault = true});
			AddDefaultEditAction();
			AddDefaultDeleteAction();

			// Set here, at construction time, from the global feature set.
			IsEnabled = Globals.Features.Contains(Feature.VisualGroups);
		}

		#region Protected Methods

		protected void ExecuteCreateVisualGroupCommand()
		{
			var result = Utils.CreateResource<CentralServer.VisualGroup>(new ResourceContext {ParentGroup = Context.ParentGroup});

			ProcessResult(result);
		}

		#endregion

		#region Public Methods

		public override IList<VisualGroupsTableItem> GetResourceData()
		{
			var data = Globals.CurrentSession.DataReader.GetData(new[]
			{
				CentralServer.CSObjectTypes.VG,
				CentralServer.CSObjectTypes.Root
			});

			// A failed read returns null rather than an empty list, so callers can tell "no data"
			// apart from "no rows".
			if(data == null)
			{
				return null;
			}

			var dataSourceMap = data.GetEntityMap<CentralServer.VisualGroup>();

			var tableItems = new List<VisualGroupsTableItem>();

			tableItems.AddRange(dataSourceMap.Select(x => new VisualGroupsTableItem(x.Value)));

			return tableItems;
		}

		#endregion
	}
}
