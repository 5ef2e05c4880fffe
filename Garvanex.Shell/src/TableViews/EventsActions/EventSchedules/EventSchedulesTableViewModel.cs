/*
 * Supplies the rows and actions for the event schedules table. The constructor sets up the filters
 * and registers the create, edit and delete actions, with create as the default. GetResourceData
 * reads the session data and turns each event schedule into a sorted table item. The create
 * command asks the shared helper for a new schedule in the current parent group and passes the
 * outcome to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    public class EventSchedulesTableViewModel : EventsActionsTableViewModel<EventSchedulesTableItem>
    {
        public EventSchedulesTableViewModel()
            : base()
        {
            // The filters are set before the actions are added, so they are ready when the view
            // first binds.
            UpdateFilters();
            // The action title comes from the server object info for EventSchedule. Marking this
            // action as default makes create the main action of the table.
            Actions.Add(new UserAction(ExecuteCreateEventScheduleCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.EventSchedule).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
                IsDefault = true
            });
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        /// <summary>
        /// Returns null when the data reader returns null, so callers must handle null as well as
        /// an empty list.
        /// </summary>
        public override IList<EventSchedulesTableItem> GetResourceData()
        {
            // Special events are requested along with schedules, but only the schedule map is read
            // below.
            EntitySet dataCollection = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>{
                                                                                  CSObjectTypes.EventSchedule,
                                                                                  CSObjectTypes.SpecialEvent});

            if (dataCollection == null) { return null; }
            
            EntityMap<CentralServer.EventSchedule> scheduleMap = dataCollection.GetEntityMap<EventSchedule>();

            var list = new List<EventSchedulesTableItem>();
            list.AddRange(scheduleMap.Select(x => new EventSchedulesTableItem(x.Value)));
            // Rows are ordered by item type first and then by title, so rows of one type stay
            // together in title order.
            var resultList = list.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList();
             
            return resultList;
        }
        
        public void ExecuteCreateEventScheduleCommand()
        {
            // The new schedule is created under the parent group of the current context.
            var result = Common.Utils.CreateResource<EventSchedule>(new ResourceContext { ParentGroup = Context.ParentGroup });

            ProcessResult(result);
        }
         
    }
}
