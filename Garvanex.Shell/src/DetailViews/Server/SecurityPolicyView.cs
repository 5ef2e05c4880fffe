/*
 * Shows eight integer password and login policy settings in text boxes and binds each one two-way
 * to a property of SecurityPolicyViewModel. The view model comes in through the ViewModel
 * property, and it must be assigned before the control loads. On load, BindViewModel first gives
 * the view model a map from property names to on-screen captions. It then binds each text box's
 * edit value to its property, updating on every change, and finally attaches the error manager to
 * the same view model.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Security Policy View
    /// </summary>
    public partial class SecurityPolicyView : DetailPageView
    {
        /// <summary>
        /// Set only through the ViewModel setter; it stays null until then, and BindViewModel reads
        /// it without a null check.
        /// </summary>
        private SecurityPolicyViewModel _viewModel;
        /// <summary>
        /// Created once in the constructor with this view as its host; it gets its data source only
        /// at the end of BindViewModel.
        /// </summary>
        private readonly DxPropertyErrorManager _errorProvider;

        /// <summary>
        /// Security Policy View
        /// </summary>
        public SecurityPolicyView()
        {
            // Builds the eight text boxes and the table layout from the designer part;
            // BindViewModel later reads their Caption and TextEdit, so they must exist before
            // load.
            InitializeComponent();
            _errorProvider = new DxPropertyErrorManager(this);
        }

        /// <summary>
        /// A view model Property
        /// </summary>
        public override object ViewModel
        {
            get
            {
                // Returns the typed field as object, or null if nothing was assigned.
                return _viewModel;
            }
            set
            {
                // The cast throws InvalidCastException for any object that is not a
                // SecurityPolicyViewModel, while null passes through and leaves the view unbound.
                _viewModel = (SecurityPolicyViewModel)value;
            }
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding runs at load time rather than in the constructor, because the view model is
            // supplied after construction; if it is still null here, the first member access in
            // BindViewModel throws NullReferenceException.
            BindViewModel();
        }

        /// <summary>
        /// Binds view model to the controls
        /// </summary>
        private void BindViewModel()
        {
            // Each key is the property name taken from a lambda, so a property rename carries over
            // to the key, for example "MinimumPasswordLength" maps to _minimumLength.Caption. The
            // eight keys are distinct; a repeated key in this initializer would throw
            // ArgumentException.
            _viewModel.FieldNames = new Dictionary<string, string>
            {
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MinimumPasswordLength),
                                                    _minimumLength.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.PasswordExpirationPeriod),
                                                    _expirationPeriod.Caption },
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MinimumNumberOfSymbols),
                                                    _minimumSymbols.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MinimumNumberOfDigits),
                                                    _minimumDigits.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MinimumNumberOfUppercaseLetters),
                                                    _minimumUppercase.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MinimumNumberOfLowercaseLetters),
                                                    _minimumLowercase.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.NumberOfPreviousPasswordsToRemember),
                                                    _numberOfPreviousPasswordsToRemember.Caption},
                { ReflectionHelpers.GetPropertyName<SecurityPolicyViewModel,
                                                    int>(x => x.MaximumNumberOfSimultanousConnectionsPerLogin),
                                                    _maximumConnectionsPerLogin.Caption}

            };

            // Binds the inner text edit's EditValue, typed object, to the int property.
            // OnPropertyChanged pushes each change into the view model as it happens, not only
            // when the control loses focus.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _minimumLength.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.MinimumPasswordLength,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // Same pattern for the expiration period box; only the control and the target property
            // differ among these bindings.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _expirationPeriod.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                           x => x.PasswordExpirationPeriod,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // The symbols box feeds MinimumNumberOfSymbols, the key that the caption map also uses
            // for this box.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                          SecurityPolicyViewModel, int>(
                                                          _minimumSymbols.TextEdit, x => x.EditValue,
                                                          _viewModel,
                                                          x => x.MinimumNumberOfSymbols,
                                                          DataSourceUpdateMode.OnPropertyChanged);

            // Binds the digits text box to MinimumNumberOfDigits.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _minimumDigits.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.MinimumNumberOfDigits,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // Binds the uppercase box to MinimumNumberOfUppercaseLetters.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _minimumUppercase.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.MinimumNumberOfUppercaseLetters,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // Binds the lowercase box to MinimumNumberOfLowercaseLetters.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _minimumLowercase.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.MinimumNumberOfLowercaseLetters,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // Binds the password history box to NumberOfPreviousPasswordsToRemember.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _numberOfPreviousPasswordsToRemember.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.NumberOfPreviousPasswordsToRemember,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // The property name is spelled as declared on the view model; it must match both here
            // and in the caption map above.
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object,
                                                            SecurityPolicyViewModel, int>(
                                                            _maximumConnectionsPerLogin.TextEdit, x => x.EditValue,
                                                            _viewModel,
                                                            x => x.MaximumNumberOfSimultanousConnectionsPerLogin,
                                                            DataSourceUpdateMode.OnPropertyChanged);


            // Assigned last, once FieldNames and every binding are in place, so the error manager
            // starts from a view model that is already fully wired to the controls.
            _errorProvider.DataSource = _viewModel;

        }
    }
}
