/*
 * Table row for event schedules that passes each EventSchedule to the ResourceTableItem base and
 * adds nothing of its own.
 */
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    public class EventSchedulesTableItem : ResourceTableItem
    {
        #region constructors

        public EventSchedulesTableItem(EventSchedule eventSchedule) : base(eventSchedule)
        {
        }

        #endregion
    }
}
