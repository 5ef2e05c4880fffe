/*
 * Edits one UserTableItem through buffered properties: setting TableItem loads the item's fields
 * into the buffers, the user edits them here, and Apply validates and writes them back. Passing
 * null to TableItem asks NewItem subscribers for a fresh item first. A successful save raises
 * Saved and then reloads from the item; Cancel raises Cancelled without writing anything. The
 * password is written only while IsSetPassword is on, and for new items the full name follows the
 * login until the flag is cleared.
 */
using System;
using System.Linq.Expressions;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class UserEditorViewModel : ValidatableViewModel
    {
        #region Fields

        private bool _isSetPassword;

        private string _password2;
        private UserTableItem _tableItem;

        #endregion Fields

        #region Constructors

        public UserEditorViewModel()
        {
            // Each ChildProperty pairs an accessor on UserTableItem with a property here; Login
            // maps to the item's Title member.
            LoginProperty = new ChildProperty<UserEditorViewModel, string>(PropertyWrapperFactory.CreatePropertyWrapper<UserTableItem, string>(x => x.Title), this, x => x.Login);
            FullNameProperty = new ChildProperty<UserEditorViewModel, string>(PropertyWrapperFactory.CreatePropertyWrapper<UserTableItem, string>(x => x.FullName), this, x => x.FullName);
            EmailProperty = new ChildProperty<UserEditorViewModel, string>(PropertyWrapperFactory.CreatePropertyWrapper<UserTableItem, string>(x => x.Email), this, x => x.Email);
            IsEnabledProperty = new ChildProperty<UserEditorViewModel, bool>(PropertyWrapperFactory.CreatePropertyWrapper<UserTableItem, bool>(x => x.IsEnabled), this, x => x.IsEnabled);
            PasswordProperty = new ChildProperty<UserEditorViewModel, string>(PropertyWrapperFactory.CreatePropertyWrapper<UserTableItem, string>(x => x.Password), this, x => x.Password);

            // Login and FullName must contain non-whitespace text, so "   " fails.
            AddValidationRule(() => Login,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Login),
                              x => Resources.UserEditorViewModel_NameField_Error);

            AddValidationRule(() => FullName,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.FullName),
                              x => Resources.UserEditorViewModel_TitleField_Error);

            // Only new users must enter a password; an existing user may leave it empty.
            AddValidationRule(() => Password,
                              () => this,
                              x => !IsNew || !string.IsNullOrEmpty(x.Password),
                              x => Resources.UserEditorViewModel_PasswordField_Error);

            // The confirmation is compared only while IsSetPassword is on, with null treated as
            // empty, so a null Password with an empty Password2 passes.
            AddValidationRule(() => Password2,
                              () => this,
                              x => !IsSetPassword || Equals(x.Password ?? string.Empty, x.Password2 ?? string.Empty),
                              x => Resources.UserEditorViewModel_Password2Field_Error);

            // Email is optional and is checked only when non-empty.
            AddValidationRule(() => Email,
                              () => this,
                              x => string.IsNullOrEmpty(x.Email) || ValidationHelpers.IsValidEmail(x.Email),
                              x => Resources.UserEditorViewModel_EMailField_Error);

            // CanExecute always returns true, so Apply stays enabled and validation happens inside
            // ExecuteApplyCommand instead.
            var applyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            RegisterCommand(ApplyCommand = applyCommand);

            var cancelCommand = new HardCommand(ExecuteCancelCommmand);
            RegisterCommand(CanceCommand = cancelCommand);

            RegisterProperty<UserEditorViewModel, bool>(x => x.IsNew);

            ValidateOnStateChange = true;
        }

        #endregion Constructors

        #region Properties

        public string Login
        {
            get { return LoginProperty.Value; }
            [UsedImplicitly]
            set { LoginProperty.Value = value;
                // While synchronized, typing Login "jdoe" also sets FullName to "jdoe"; the
                // FullName setter calls UpdateState too, so it runs twice.
                if (IsTitleSynchronizedWithName)
                {
                    FullName = Login;
                }
                UpdateState(); }
        }

        public string FullName
        {
            get { return FullNameProperty.Value; }
            [UsedImplicitly]
            set { FullNameProperty.Value = value; UpdateState(); }
        }

        public string Email
        {
            get { return EmailProperty.Value; }
            [UsedImplicitly]
            set { EmailProperty.Value = value; UpdateState(); }
        }

        public bool IsEnabled
        {
            get { return IsEnabledProperty.Value; }
            [UsedImplicitly]
            set { IsEnabledProperty.Value = value; UpdateState(); }
        }

        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            [UsedImplicitly]
            set
            {
                // The nested logic runs only on a real change: switching on clears the buffered
                // password to an empty string, and switching off calls Reset on the buffer.
                if (SetProperty(ref _isSetPassword, value))
                {
                    if (value)
                    {
                        PasswordProperty.Value = string.Empty;
                    }
                    else
                    {
                        PasswordProperty.Reset();
                    }
                }
            }
        }

        [UsedImplicitly]
        public string Password
        {
            get { return PasswordProperty.Value; }
            set
            {
                PasswordProperty.Value = value;
                UpdateState();
            }
        }

        [UsedImplicitly]
        public string Password2
        {
            get { return _password2; }
            // Password2 has no counterpart on the table item; it lives only in this field and is
            // used solely by the confirmation rule.
            set { SetProperty2(ref _password2, value); }
        }

        /// <summary>
        /// A plain auto-property with no change notification; Read sets it from IsNew.
        /// </summary>
        public bool IsTitleSynchronizedWithName
        { get; set; }

        public SimpleProperty<string> LoginProperty
        { get; private set; }

        public SimpleProperty<string> FullNameProperty
        { get; private set; }

        public SimpleProperty<string> EmailProperty
        { get; private set; }

        public SimpleProperty<bool> IsEnabledProperty
        { get; private set; }

        public SimpleProperty<string> PasswordProperty
        { get; private set; }

        public UserTableItem TableItem
        {
            get
            {
                return _tableItem;
            }

            set
            {
                // Subscribers to NewItem are expected to place the new item in e.Item, because
                // Read dereferences _tableItem right after.
                if (value == null)
                {
                    var e = new EditItemEventArgs();
                    OnNewItem(e);
                    value = e.Item;
                }

                _tableItem = value;
                Read();
            }
        }

        public bool IsNew
        { get; private set; }

        public ICommand ApplyCommand
        { get; private set; }

        public ICommand CanceCommand
        { get; private set; }

        #endregion Properties

        #region Methods

        private void Read()
        {
            // IsNew is taken first because the password rule, IsSetPassword and name
            // synchronization below all depend on it.
            IsNew = _tableItem.IsNew;

            LoginProperty.Read(_tableItem);
            FullNameProperty.Read(_tableItem);
            EmailProperty.Read(_tableItem);
            IsEnabledProperty.Read(_tableItem);

            // The stored password is never loaded into the editor; the buffer is reset and the
            // confirmation cleared, so editing an existing user starts with both password fields
            // blank.
            PasswordProperty.Reset();
            Password2 = null;
            IsSetPassword = IsNew;
            IsTitleSynchronizedWithName = IsNew;

            UpdateState();
        }

        private void ExecuteApplyCommand()
        {
            // On failure nothing is written to the item; RaiseValidationError reports the problem
            // instead.
            if (Validate())
            {
                Save();
            }
            else
            {
                RaiseValidationError();
            }
        }

        private bool CanExecuteApplyCommand()
        {
            return true;
        }

        private void ExecuteCancelCommmand()
        {
            // The item is handed back unchanged, since buffered edits are only written by Save.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

		private void Save()
        {
            // Only the buffered fields are copied; the password is skipped unless IsSetPassword is
            // on, so an existing user's password stays as it was.
            LoginProperty.Save(_tableItem);
            FullNameProperty.Save(_tableItem);
            EmailProperty.Save(_tableItem);
            IsEnabledProperty.Save(_tableItem);

            if (IsSetPassword)
            {
                PasswordProperty.Save(_tableItem);
            }

            // Saved is raised before the reload, so if a handler clears the item's IsNew flag, the
            // following Read puts the editor into existing-user mode.
            OnSaved(new EditItemEventArgs(_tableItem));

            Read();
        }

		public event EventHandler<EditItemEventArgs> Saved;

		public event EventHandler<EditItemEventArgs> Cancelled;

        protected virtual void OnSaved(EditItemEventArgs e)
		{
			// The local copy keeps the null check and the call on the same delegate.
			var handler = Saved;
			if (handler != null)
			{
				handler(this, e);
			}
		}

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            var handler = Cancelled;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EditItemEventArgs> NewItem;

        protected virtual void OnNewItem(EditItemEventArgs e)
        {
            var handler = NewItem;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Methods

        #region Nested Types

        /// <summary>
        /// Item is settable so NewItem handlers can return the created item through the same
        /// arguments object.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            #region Constructors

            public EditItemEventArgs(UserTableItem item = null)
            {
                Item = item;
            }

            #endregion Constructors

            #region Properties

            public UserTableItem Item
            { get; set; }

            #endregion Properties
        }

        #endregion Nested Types
    }
}
