/*
 * Supplies the events table with rows and user actions. The constructor refreshes the filters,
 * then registers a default create action followed by the shared edit and delete actions.
 * GetResourceData reads events from the current session and turns each one into a sorted row. The
 * create command hands its outcome to ProcessResult.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
	public class EventsTableViewModel : EventsActionsTableViewModel<EventsTableItem>
	{

		public EventsTableViewModel()
		{
			UpdateFilters();
			
			Actions.Add(new UserAction(ExecuteCreateEventCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.EVENT).NewItemCommandTitle)
			{
				ActionType = UserActionType.Create,
				IsDefault = true
			});

			AddDefaultEditAction();
			AddDefaultDeleteAction();
		}

		public void ExecuteCreateEventCommand()
		{
			// When a row is selected, the new event is created as a copy of that row's resource;
			// with no selection, CopyFrom is null.
			IResource currentResourceToCopyFrom = Current != null ? Current.Resource : null;

			var result = Utils.CreateResource<Event>(new ResourceContext {ParentGroup = Context.ParentGroup, CopyFrom = currentResourceToCopyFrom});

			ProcessResult(result);
		}

		public override IList<EventsTableItem> GetResourceData()
		{
			var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.EVENT, CSObjectTypes.EVENT_DETAIL });
		    // A null read is passed straight back as null, not as an empty list.
		    if (data == null) return null;
            EntityMap<Event> eventsMap = data.GetEntityMap<Event>();
            var resources = data.GetEntityMap<Resource>();
            var eventsTableItems = new List<EventsTableItem>();
			// Each row receives the whole resource map along with its own event.
			eventsTableItems.AddRange(eventsMap.Select(x => new EventsTableItem(x.Value, resources)));

            var resourcesTableItems = eventsTableItems.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();
			return resourcesTableItems;
		}
	}
}
