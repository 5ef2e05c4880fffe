/*
 * Holds the list of action rows and two commands. Create opens a new-action dialog aimed at the
 * focused row's resource, and edit opens the focused action. When either call reports success,
 * ParentViewModel is asked to requery, so it must be assigned before a command runs.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class ActionsViewModel : ItemSourceViewModel<ActionGridItem>
    {
        public ActionsViewModel()
        {
            CreateActionCommand = RegisterCommand(new HardCommand(ExecuteCreateActionCommand, CanExecuteCreateActionCommand));
            EditActionCommand = RegisterCommand(new HardCommand(ExecuteEditActionCommand, CanExecuteEditActionCommand));

        }

        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        public ICommand CreateActionCommand
        {
            get; private set;
        }

        public ICommand EditActionCommand
        {
            get; private set;
        }

        private bool CanExecuteEditActionCommand()
        {
            // Edit is enabled only for a focused row whose action is not a system object, which is
            // what lets the execute handler use Current without a null check.
            return Current != null && Current.IsEditable;
        }

        private void ExecuteEditActionCommand()
        {
            if (Utils.EditCSObject(Current.Item).IsApplied)
            {
                ParentViewModel.Requery();
            }
        }

        private bool CanExecuteCreateActionCommand()
        {
            return true;
        }

        private void ExecuteCreateActionCommand()
        {
            // With no focused row, ApplyTo is null, and the call's result is used directly as the
            // success flag.
            if (Utils.CreateResource<CentralServer.Action>(new ResourceContext() { ApplyTo = Current == null ? null : Current.Resource }))
            {
                ParentViewModel.Requery();
            }
        }
    }
}
