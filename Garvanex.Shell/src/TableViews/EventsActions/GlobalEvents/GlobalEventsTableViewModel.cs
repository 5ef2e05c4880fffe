/*
 * Supplies the global events table with rows and actions. The constructor refreshes the filters,
 * then registers a default create command followed by the shared edit and delete actions.
 * GetResourceData reads global events and event details from the current session. It returns one
 * row per global event, ordered by ItemType and then by Title.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
	public class GlobalEventsTableViewModel : EventsActionsTableViewModel<GlobalEventsTableItem>
	{

		public GlobalEventsTableViewModel()
		{
			UpdateFilters();
			
			Actions.Add(new UserAction(ExecuteCreateGlobalEventCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.GLOBAL_EVENT).NewItemCommandTitle)
			{
				ActionType = UserActionType.Create,
				IsDefault = true
			});

			AddDefaultEditAction();
			AddDefaultDeleteAction();
		}

		public void ExecuteCreateGlobalEventCommand()
		{
			// Nothing is copied from the selected row; only the parent group from Context is
			// passed.
			var result = Utils.CreateResource<GlobalEvent>(new ResourceContext { ParentGroup = Context.ParentGroup });
			ProcessResult(result);
		}

		public override IList<GlobalEventsTableItem> GetResourceData()
		{
			var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.GLOBAL_EVENT, CSObjectTypes.EVENT_DETAIL });
			// A null read yields null, not an empty list.
			if (data == null) return null;
		    EntityMap<GlobalEvent> globalEventsMap = data.GetEntityMap<GlobalEvent>();

			var globalEventsTableItems = new List<GlobalEventsTableItem>();
			// Each row is built from its global event alone, without a resource map.
			globalEventsTableItems.AddRange(globalEventsMap.Select(x => new GlobalEventsTableItem(x.Value)));

			var resourcesTableItems = globalEventsTableItems.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();

			return resourcesTableItems;
		}
	}
}
