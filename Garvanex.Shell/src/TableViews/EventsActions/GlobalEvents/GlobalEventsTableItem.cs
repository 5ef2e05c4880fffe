/*
 * Wraps a GlobalEvent as a grid row, adding nothing to ResourceTableItem.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
	public class GlobalEventsTableItem : ResourceTableItem
	{
        public GlobalEventsTableItem(GlobalEvent globalEvent) : base(globalEvent)
		{
		}
	}
}
