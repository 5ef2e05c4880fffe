/*
 * Edits the title of one OrganizationTableItem. Assigning TableItem loads IsNew and the title
 * through Read; assigning null first raises NewItem so that a handler can supply a fresh item
 * through the event args. Title edits go into TitleProperty and reach the item only on Apply.
 * ApplyCommand checks that the title is not blank, writes it back, raises Saved and re-reads the
 * item. The cancel command only raises Cancelled with the current item.
 */
using System;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public class OrganizationEditorViewModel : ValidatableViewModel
    {
        /// <summary>
        /// The item being edited; Read, Save and the cancel command all work on it.
        /// </summary>
        private OrganizationTableItem _tableItem;

        #region Title

        public string Title
        {
            get { return TitleProperty.Value; }
            [UsedImplicitly]
            set
            {
                TitleProperty.Value = value;
                // Runs after the new value is stored, so state checks see the updated title.
                UpdateState();
            }
        }

        public SimpleProperty<string> TitleProperty { get; private set; }

        #endregion

        public OrganizationTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                // If no NewItem handler sets Item, value stays null and Read throws
                // NullReferenceException on _tableItem.IsNew.
                if (value == null)
                {
                    var item = new EditItemEventArgs();
                    OnNewItem(item);
                    value = item.Item;
                }

                _tableItem = value;

                Read();
            }
        }

        public bool IsNew { get; private set; }

        public OrganizationEditorViewModel()
        {
            // Wraps the item's Title getter and setter: Read copies the value from the item into
            // the property, and Save writes it back.
            TitleProperty = new ChildProperty<OrganizationEditorViewModel, string>(
                PropertyWrapperFactory.CreatePropertyWrapper((OrganizationTableItem x) => x.Title),
                this, x => x.Title);

            // A title that is null, empty or only whitespace fails this rule; for example, "   "
            // is rejected with the resource error text.
            AddValidationRule(() => Title, () => this, x =>
            {
                return !string.IsNullOrWhiteSpace(x.Title);
            }, x =>
            {
                return Resources.OrganizationEditorViewModel_TitleField_Error;
            });

            var hcApply = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            RegisterCommand(ApplyCommand = hcApply);

            var hcCancel = new HardCommand(ExecuteCancelCommmand);
            RegisterCommand(CanceCommand = hcCancel);

            RegisterProperty<OrganizationEditorViewModel, bool>(x => x.IsNew, false);

            ValidateOnStateChange = true;
        }

        /// <summary>
        /// Called both on assignment and after Save, so the editor always reflects the item's
        /// current IsNew and Title.
        /// </summary>
        private void Read()
        {
            IsNew = _tableItem.IsNew;

            TitleProperty.Read(_tableItem);

            UpdateState();
        }

        #region Commands

        public event EventHandler<EditItemEventArgs> Saved;
        public event EventHandler<EditItemEventArgs> Cancelled;

        public ICommand ApplyCommand { get; private set; }

        public ICommand CanceCommand { get; private set; }

        /// <summary>
        /// On failed validation the item is left untouched and RaiseValidationError runs instead.
        /// </summary>
        private void ExecuteApplyCommand()
        {
            if (Validate())
                Save();
            else
                RaiseValidationError();
        }

        private bool CanExecuteApplyCommand()
        {
            return true;
        }

        private void ExecuteCancelCommmand()
        {
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        #endregion

        /// <summary>
        /// The title is written before Saved is raised, so handlers see the new title. The Read
        /// afterwards picks up changes made by handlers; for example, if a handler clears IsNew,
        /// the view switches to existing-item wording.
        /// </summary>
        private void Save()
        {
            TitleProperty.Save(_tableItem);

            OnSaved(new EditItemEventArgs(_tableItem));

            Read();
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            var handler = Saved;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            var handler = Cancelled;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<EditItemEventArgs> NewItem;

        protected virtual void OnNewItem(EditItemEventArgs e)
        {
            var handler = NewItem;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Item is settable so that NewItem handlers can hand a created item back to the TableItem
        /// setter.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(OrganizationTableItem item = null)
            {
                Item = item;
            }

            public OrganizationTableItem Item { get; set; }
        }
    }
}
