/*
 * Edits one DirectoriesTableItem through wrapper properties that copy values out of the item on
 * Read and back into it on Save. Assigning TableItem triggers Read, and each field setter
 * refreshes state. ApplyCommand validates and, on success, saves, raises Saved and re-reads the
 * item. CancelCommand raises Cancelled without writing anything back. The password is written only
 * when IsSetPassword is on, because the item never returns its stored password.
 */
namespace Garvanex.Shell.Views.DetailViews.Storage
{
    using System;
    using System.Drawing;
    using CentralServer;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.AggregatedProperties;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Data;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Common;

    public class DirectoryEditorViewModel : ChangeableViewModel
    {
        public DirectoriesPageViewModel Parent { get; private set; }

        public DirectoryEditorViewModel(DirectoriesPageViewModel parent)
        {
            Parent = parent;

            PathProperty = new ChildProperty<DirectoryEditorViewModel, string>(
                PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, string>(x => x.Path), this, x => x.Path, null);
            UsernameProperty = new ChildProperty<DirectoryEditorViewModel, string>(
                PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, string>(x => x.Username), this, x => x.Username, null);
            PriorityProperty = new ChildProperty<DirectoryEditorViewModel, int>(
                PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, int>(x => x.Priority), this, x => x.Priority, 0);
            // The editor's Quota is bound to QuotaGB, not the raw quota, so the editor and its
            // range check work in the divided-by-1024 scale.
            QuotaProperty = new ChildProperty<DirectoryEditorViewModel, double>(
                PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, double>(x => x.QuotaGB), this, x => x.Quota, 0d);
            PasswordProperty = new ChildProperty<DirectoryEditorViewModel, string>(
                PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, string>(x => x.Password), this, x => x.Password, null);
            // The storage id is shown as text plus image by GetStorageTitle and GetStorageImage,
            // with 0 as its initial value.
            ServerStorageProperty =
                new ImageTextAggregatedProperty<int>(
                    PropertyWrapperFactory.CreatePropertyWrapper<DirectoriesTableItem, int>(x => x.ServerStorageId),
                    GetStorageTitle, GetStorageImage, 0);

            ChangeServerStorageCommand = new HardCommand(ExecuteChangeServerStorageCommand, CanExecuteChangeServerStorageCommand);

            RegisterCommand(ChangeServerStorageCommand);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);

            RegisterCommand(ApplyCommand);

            CanceCommand = new HardCommand(ExecuteCancelCommmand);

            RegisterCommand(CanceCommand);

            RegisterProperty((DirectoryEditorViewModel x) => x.IsNew, false);
            RegisterProperty((DirectoryEditorViewModel x) => x.IsNetwork, false);

            AddValidationRule(
                () => Path, () => this,
                x => !string.IsNullOrWhiteSpace(x.Path),
                x => Resources.DirectoryEditorViewModel_PathField_EmptyError);

            // The UNC format check applies only when IsNetwork is set, and Read sets it for every
            // new item. So a new entry must always be a valid UNC path.
            AddValidationRule(
                () => Path, () => this,
                x => !IsNetwork || x.Path.IsValidUncPath(),
                x => Resources.DirectoryEditorViewModel_PathField_MalformedError);

            // Quota must lie between 20 and 2097151 in the QuotaGB scale. For example, 10 fails
            // the check and 20 passes.
            AddValidationRule(
                () => Quota, () => this,
                x => Quota.IsInRange(20d, 2097151d),
                x => string.Format(
                    Resources.DirectoryEditorViewModel_QuotaField_RangeError_Format,
                    20, 2097151));

            RegisterGetIsChangedDelegate(GetIsChaged, 0);
            ValidateOnStateChange = true;
        }

        /// <summary>
        /// Reports a change when any of the six wrapped fields differs. Password2 and IsSetPassword
        /// are not part of this check.
        /// </summary>
        private bool GetIsChaged()
        {
            return PathProperty.IsChanged || UsernameProperty.IsChanged || PriorityProperty.IsChanged ||
                   QuotaProperty.IsChanged || PasswordProperty.IsChanged || ServerStorageProperty.IsChanged;
        }

        #region ChangeServerStorage commands
        /// <summary>
        /// Needs a loaded item, because the selected id is written into the wrapper that saves into
        /// that item.
        /// </summary>
        private bool CanExecuteChangeServerStorageCommand()
        {
            return _tableItem != null;
        }

        private void ExecuteChangeServerStorageCommand()
        {
            var storageId = ServerStorageProperty.Value;
            // Passes the current id by reference, so the selection helper can replace it. The
            // result is then stored back into the wrapper below.
            Utils.SelectServerStorageId(ref storageId, Parent.Parent.ResourceContext, true, true);

            // Notifies the page's parent that the storages changed before the new id is assigned.
            Parent.Parent.RaiseStoragesChanged();

            ServerStorageProperty.Value = storageId;
        }

        public ICommand ChangeServerStorageCommand { get; private set; }
        #endregion
        #region Server Storage Property
        public ImageTextAggregatedProperty<int> ServerStorageProperty { get; private set; }

        private Image GetStorageImage(int storageId)
        {
            // A negative id, like the -1 given to new items, shows no image.
            return storageId < 0 ? null : ImageHelper.GetImage16(ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.RecordingStorage).ImageType);
        }

        private string GetStorageTitle(int storageId)
        {
            return storageId.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter);
        }
        #endregion

        #region Model

        /// <summary>
        /// Each field setter writes its wrapper and then calls UpdateState, so the view-model state
        /// reflects every edit at once.
        /// </summary>
        public string Path
        {
            get { return PathProperty.Value; }
            [UsedImplicitly]
            set
            {
                PathProperty.Value = value;
                UpdateState();
            }
        }

        public string Username
        {
            get { return UsernameProperty.Value; }
            [UsedImplicitly]
            set
            {
                UsernameProperty.Value = value;
                UpdateState();
            }
        }

        public string Password
        {
            get { return PasswordProperty.Value; }
            [UsedImplicitly]
            set
            {
                PasswordProperty.Value = value;
                UpdateState();
            }
        }

        /// <summary>
        /// A second password field held only in this view model. It is never copied to the table
        /// item.
        /// </summary>
        [UsedImplicitly]
        public string Password2
        {
            get { return _password2; }
            set { SetProperty2(ref _password2, value, "Password2"); }
        }

        public int Priority
        {
            get { return PriorityProperty.Value; }
            [UsedImplicitly]
            set
            {
                PriorityProperty.Value = value;
                UpdateState();
            }
        }

        public double Quota
        {
            get { return QuotaProperty.Value; }
            [UsedImplicitly]
            set
            {
                QuotaProperty.Value = value;
                UpdateState();
            }
        }

        private bool _isSetPassword;
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            set
            {
                if (SetProperty(ref _isSetPassword, value, "IsSetPassword"))
                {
                    // Turning the flag off resets the password wrapper, which discards any typed
                    // password. Turning it on starts the field as an empty string. Both happen
                    // only when SetProperty reports that the flag actually changed.
                    if (!value)
                    {
                        PasswordProperty.Reset();
                    }
                    else
                    {
                        PasswordProperty.Value = string.Empty;
                    }
                }
            }
        }

        private string _password2;

        public bool IsNew { get; private set; }

        public bool IsNetwork { get; private set; }

        public SimpleProperty<string> PathProperty { get; private set; }

        public SimpleProperty<string> UsernameProperty { get; private set; }

        public SimpleProperty<int> PriorityProperty { get; private set; }

        public SimpleProperty<double> QuotaProperty { get; private set; }

        public SimpleProperty<string> PasswordProperty { get; private set; }

        private DirectoriesTableItem _tableItem;

        /// <summary>
        /// A null assignment creates a fresh item with StorageId -1, marked IsNew. Every assignment
        /// reloads all fields through Read.
        /// </summary>
        [UsedImplicitly]
        public DirectoriesTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                _tableItem = value ?? new DirectoriesTableItem(new RecordingStorageDirectory { StorageId = -1 }) { IsNew = true };
                Read();
            }
        }
        #endregion

        #region Commands
        public event EventHandler<EditItemEventArgs> Saved;

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            var handler = Saved; if (handler != null) handler(this, e);
        }

        public ICommand ApplyCommand { get; private set; }
        public ICommand CanceCommand { get; private set; }

        #region ApplyCommand

        /// <summary>
        /// On failed validation nothing is written to the item and only the validation error is
        /// raised.
        /// </summary>
        private void ExecuteApplyCommand()
        {
            if (Validate())
            {
                Save();
            }
            else
            {
                RaiseValidationError();
            }
        }

        /// <summary>
        /// Always enabled; the validity check runs when the command executes.
        /// </summary>
        private bool CanExecuteApplyCommand()
        {
            return true;
        }

        #endregion

        #region CancelCommand

        private void ExecuteCancelCommmand()
        {
            // Passes the current item along unchanged; pending edits stay only in the wrappers.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        public event EventHandler<EditItemEventArgs> Cancelled;

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            var handler = Cancelled; if (handler != null) handler(this, e);
        }

        #endregion

        #endregion

        #region Load/Save
        /// <summary>
        /// Loads every wrapper from _tableItem, so TableItem must have been assigned first.
        /// </summary>
        private void Read()
        {
            IsNew = _tableItem.IsNew;

            // New items are treated as network paths whatever their path is. Existing items are
            // network when the path starts with "\" or "/".
            IsNetwork = _tableItem.IsNew || _tableItem.Path.StartsWith(@"\") || _tableItem.Path.StartsWith("/");

            PathProperty.Read(_tableItem);
            PriorityProperty.Read(_tableItem);
            UsernameProperty.Read(_tableItem);
            // The password is reset rather than read, because the item's Password getter always
            // returns null.
            PasswordProperty.Reset();
            QuotaProperty.Read(_tableItem);
            ServerStorageProperty.Read(_tableItem);
            // Starts every load with the password toggle off, so a password is written only after
            // the user enables it again.
            IsSetPassword = false;

            UpdateState();
        }

        private void Save()
        {
            PathProperty.Save(_tableItem);
            UsernameProperty.Save(_tableItem);
            // Skipping the password wrapper while the toggle is off leaves the directory's stored
            // password untouched.
            if (IsSetPassword)
            {
                PasswordProperty.Save(_tableItem);
            }
            QuotaProperty.Save(_tableItem);
            PriorityProperty.Save(_tableItem);
            ServerStorageProperty.Save(_tableItem);

            // Handlers receive the item after all wrappers have written into it.
            OnSaved(new EditItemEventArgs(_tableItem));

            // Re-reads the item after saving, which reloads the wrappers and turns the password
            // toggle back off.
            Read();
        }
        #endregion

        /// <summary>
        /// Carries the edited or cancelled table item to Saved and Cancelled handlers.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(DirectoriesTableItem item)
            {
                Item = item;
            }

            public DirectoriesTableItem Item { get; private set; }
        }
    }
}
