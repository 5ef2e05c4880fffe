/*
 * Lists mail servers in an events-and-actions table with create, edit and delete actions. The
 * default create action takes its title from the mail-server object info. Rows are read from the
 * current session as mail-server and root objects, wrapped as table items, and ordered by item
 * type and then by title.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using CentralServer;

using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;

#endregion

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
	public class MailServersTableViewModel : EventsActionsTableViewModel<MailServersTableItem>
	{
		#region Construction

		public MailServersTableViewModel()
		{
			UpdateFilters();

			Actions.Add(new UserAction(ExecuteCreateGlobalEventCommand, text: ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.MAILSERVER).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
			AddDefaultEditAction();
			AddDefaultDeleteAction();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Creates a mail server under the current parent group. Because &amp;&amp; short-circuits,
		/// the table data is reloaded only when the result was applied.
		/// </summary>
		private async void ExecuteCreateGlobalEventCommand()
		{
			var result = Common.Utils.CreateResource<MailServer>(new ResourceContext {ParentGroup = Context.ParentGroup});

			if(result.IsApplied && await RefreshDataAsync())
			{}
		}

		#endregion

		#region Public Methods

		public override IList<MailServersTableItem> GetResourceData()
		{
			var data = Globals.CurrentSession.DataReader.GetData(new[]
			{
				CSObjectTypes.MAILSERVER,
				CSObjectTypes.Root
			});

			if(data == null)
			{
				return null;
			}

			var dataSourceMap = data.GetEntityMap<MailServer>();

			var tableItems = new List<MailServersTableItem>();

			tableItems.AddRange(dataSourceMap.Select(x => new MailServersTableItem(x.Value)));

			// Title is compared here with the default string comparer, not the shared UI comparer
			// that the base SortData uses.
			return tableItems.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();
		}

		#endregion
	}
}
