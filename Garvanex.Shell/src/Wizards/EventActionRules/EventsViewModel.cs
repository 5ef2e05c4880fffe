/*
 * Holds the list of event rows and the commands to create and edit events. Create targets the
 * focused row's resource, or none when nothing is focused. Both commands ask ParentViewModel to
 * requery only when the result reports IsApplied, so the parent must be assigned first.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventsViewModel : ItemSourceViewModel<EventGridItem>
    {

        public EventsViewModel()
        {
            CreateEventCommand = RegisterCommand(new HardCommand(ExecuteCreateEventCommand, CanExecuteCreateEventCommand));
            EditEventCommand = RegisterCommand(new HardCommand(ExecuteEditEventCommand, CanExecuteEditEventCommand));

        }

        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        public ICommand CreateEventCommand
        {
            get; private set;
        }

        public ICommand EditEventCommand
        {
            get; private set;
        }

        private bool CanExecuteEditEventCommand()
        {
            // True only for a focused row whose event is not a system object; the edit handler
            // relies on this to dereference Current.
            return Current != null && Current.IsEditable;
        }

        private void ExecuteEditEventCommand()
        {
            if (Utils.EditCSObject(Current.Item).IsApplied)
            {
                ParentViewModel.Requery();
            }
        }

        private bool CanExecuteCreateEventCommand()
        {
            return true;
        }

        private void ExecuteCreateEventCommand()
        {
            if (Utils.CreateResource<Event>(new ResourceContext() { ApplyTo = Current == null ? null : Current.Resource }).IsApplied)
            {
                ParentViewModel.Requery();
            }
        }
    }
}
