/*
 * Base grid view model for the setup wizard tables: it adds a delete command and keeps hidden rows
 * from becoming current. Deleting removes nothing itself; it raises Deleted with the current item.
 * OrganizationTableViewModel uses it without changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public abstract class WizardTableViewModel<T> : GridViewModel<T>, IDeleteItems where T : IValidatableGridItem
    {
        protected WizardTableViewModel(BindingList<T> itemsSource) : base(itemsSource)
        {
            var deleteCommand = new HardCommand(ExecuteDeleteCommnd, CanExecuteDeleteCommnd);
            RegisterCommand(DeleteCommand = deleteCommand);
        }

        public ICommand DeleteCommand { get; private set; }
        public override T Current
        {
            get => base.Current;
            set
            {
                // An item that GetIsItemVisible reports as hidden becomes default(T), so Current
                // is null for reference types instead of a filtered row.
                if (value != null && !GetIsItemVisible(value))
                    value = default(T);
                base.Current = value;
            }
        }

        public event EventHandler<DeleteEventArgs> Deleted;
        /// <summary>
        /// Enabled only while Current is set; the event args always carry a one-item list holding
        /// Current.
        /// </summary>
        private bool CanExecuteDeleteCommnd() => Current != null;
        private void ExecuteDeleteCommnd() => OnDeleted(new DeleteEventArgs(new List<T> { Current }));
        protected virtual void OnDeleted(DeleteEventArgs e) => Deleted?.Invoke(this, e);
        /// <summary>
        /// ResetBindings(false) raises a list reset so bound controls re-read the whole list after
        /// a refresh.
        /// </summary>
        protected override void OnRefreshed() => ItemsSource.ResetBindings(false);
    }
}

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public class OrganizationTableViewModel : WizardTableViewModel<OrganizationTableItem>
    {
        public OrganizationTableViewModel(System.ComponentModel.BindingList<OrganizationTableItem> itemsSource) : base(itemsSource)
        {
        }
    }
}
