/*
 * Edits the title of one UserGroupTableItem. Assigning TableItem reads the item's Title into Name
 * and copies its IsNew flag; a null assignment first asks NewItem handlers for an item. Apply
 * checks the non-blank name rule, writes Name back to the item, raises Saved and reads the item
 * again. Cancel raises Cancelled with the current item and writes nothing. TableItem has to be set
 * before either command runs, because Read and Save both work on _tableItem.
 */
using System;

using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupEditorViewModel : ValidatableViewModel
    {
        private UserGroupTableItem _tableItem;
        public UserGroupEditorViewModel()
        {
            // The wrapper reaches the item's Title, so Read copies Title into the property and
            // Save copies the property back into Title.
            NameProperty = new ChildProperty<UserGroupEditorViewModel, string>(
                PropertyWrapperFactory.CreatePropertyWrapper<UserGroupTableItem, string>(x => x.Title),
                this, x => x.Name);

            // Null, "" or "   " fail this rule and report the resource message, while " a "
            // passes.
            AddValidationRule(() => Name,
                () => this, x => !string.IsNullOrWhiteSpace(x.Name),
                x => Resources.UserGroupEditorViewModel_NameField_Error);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            RegisterCommand(ApplyCommand);

            CanceCommand = new HardCommand(ExecuteCancelCommmand);
            RegisterCommand(CanceCommand);

            RegisterProperty((UserGroupEditorViewModel x) => x.IsNew);
            ValidateOnStateChange = true;
        }

        [UsedImplicitly]
        public string Name
        {
            get { return NameProperty.Value; }
            set
            {
                NameProperty.Value = value;
                UpdateState();
            }
        }

        public SimpleProperty<string> NameProperty { get; private set; }

        [UsedImplicitly]
        public UserGroupTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                // Null is replaced by whatever item a NewItem handler puts into the args' Item
                // property.
                if (value == null)
                {
                    var eArgs = new EditItemEventArgs();
                    OnNewItem(eArgs);
                    value = eArgs.Item;
                }

                _tableItem = value;
                Read();
            }
        }

        public bool IsNew { get; private set; }

        public event EventHandler<EditItemEventArgs> Saved;
        public event EventHandler<EditItemEventArgs> Cancelled;

        public ICommand ApplyCommand { get; private set; }
        public ICommand CanceCommand { get; private set; }

        private void Read()
        {
            NameProperty.Read(_tableItem);
            IsNew = _tableItem.IsNew;
            UpdateState();
        }

        private void ExecuteApplyCommand()
        {
            // On failure nothing is written to the item; the error is only raised.
            if (Validate())
            {
                Save();
                return;
            }
            RaiseValidationError();
        }

        private bool CanExecuteApplyCommand()
        {
            // Apply is never disabled, so a blank name is caught in ExecuteApplyCommand instead.
            return true;
        }
        private void ExecuteCancelCommmand()
        {
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        private void Save()
        {
            NameProperty.Save(_tableItem);
            OnSaved(new EditItemEventArgs(_tableItem));
            // Reading again after the Saved handlers have run refreshes Name and IsNew from the
            // item, which also updates the view's texts.
            Read();
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            // Copying the delegate first keeps an unsubscribe between the null check and the call
            // from breaking the call.
            var handler = Saved;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            var handler = Cancelled;
            if (handler != null) handler(this, e);
        }

        public class EditItemEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to null so that the NewItem request can start empty.
            /// </summary>
            public EditItemEventArgs(UserGroupTableItem item = null)
            {
                Item = item;
            }

            public UserGroupTableItem Item { get; set; }
        }


        public event EventHandler<EditItemEventArgs> NewItem;
        protected virtual void OnNewItem(EditItemEventArgs e)
        {
            var handler = NewItem;
            if (handler != null) handler(this, e);
        }
    }
}
