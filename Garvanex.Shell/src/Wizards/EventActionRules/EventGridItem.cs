/*
 * Fixes the generic grid row to events and gives it a public constructor.
 */
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventGridItem : EventActionGridItem<Event>
    {
        public EventGridItem(Event @event, int id) : base(@event, id)
        {
        }
    }
}
