/*
 * Shows and edits the general settings page through the view model it binds to. The constructor
 * builds the controls, formats the language lookup and wraps its repository properties in
 * `_languageManager`. `BindViewModel` then ties the two check boxes and the language lookup to the
 * view model, pushing each edit back at once. It also binds the reset button to the view model's
 * command. `UnbindViewModel` undoes this on the same manager instance, so the two must be called
 * in pairs.
 */
namespace Garvanex.Shell.Views.MainView.Settings
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// GeneralSettignsPageView
    /// </summary>
#pragma warning disable 414
    public partial class GeneralSettignsPageView : GarvanexXtraView
    {
        /// <summary>
        /// Created once in the constructor and shared by `BindViewModel`, `UnbindViewModel` and the
        /// `NotInList` handler; it is never replaced.
        /// </summary>
        private LookupHelpers.RepositoryItemLookUpEditManager _languageManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralSettignsPageView"/> class.
        /// </summary>
        public GeneralSettignsPageView()
        {
            this.InitializeComponent();
            // This must run after `InitializeComponent`, because `_language` and its inner lookup
            // edit only exist once that call returns.
            LookupHelpers.FormatForLookupEntry((RepositoryItemLookUpEdit)_language.LookUpEdit.Properties);
            this.ViewModelType = typeof(GeneralSettignsPageViewModel);

            // The manager wraps the same repository properties that were just formatted, so both
            // act on one lookup editor.
            _languageManager = new LookupHelpers.RepositoryItemLookUpEditManager((RepositoryItemLookUpEdit)_language.LookUpEdit.Properties);
        }

        /// <summary>
        /// GeneralSettignsPageViewModel
        /// </summary>
        public GeneralSettignsPageViewModel GeneralSettignsPageViewModel
        {
            get
            {
                // The cast relies on the base class having created the view model from
                // `ViewModelType`, which the constructor sets to this type.
                return (GeneralSettignsPageViewModel)this.ViewModel;
            }
        }

        /// <summary>
        /// Binds the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            this.ControlBindings.AddBinding(_advertizeFeatures, x => x.EditValue, this.GeneralSettignsPageViewModel, x => x.ShowRestrictedFeatures, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(_showIds, x => x.EditValue, this.GeneralSettignsPageViewModel, x => x.ShowIds, DataSourceUpdateMode.OnPropertyChanged);
            // The lookup's entries come from the view model's `Locales` list, whose values are
            // LCIDs, so the bound `Lcid` value selects an entry by number.
            _languageManager.BindLookupEditSource(this.GeneralSettignsPageViewModel.Locales);
            _languageManager.HandleEmpty(0, "").HandleNotInList(null);
            // When the current value has no entry in the list, this handler supplies the text
            // shown in the box.
            _languageManager.NotInList += _languageManager_NotInList;
            this.ControlBindings.AddBinding(_language.LookUpEdit, x => x.EditValue, this.GeneralSettignsPageViewModel, x => x.Lcid, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddCommandBinding(_resetNeverShowAgain, this.GeneralSettignsPageViewModel.ResetNeverShowAgainCommand, BindingOptions.MyCustomValue, null);
        }

        private void _languageManager_NotInList(object sender, LookupHelpers.RepositoryItemLookUpEditManager.NotInListEventArgs e)
        {
            // The text comes from the view model's `Lcid`, not from event data; for example, an
            // `Lcid` of 1033 shows the display name of the English (United States) culture.
            e.DisplayText = CultureInfo.GetCultureInfo(this.GeneralSettignsPageViewModel.Lcid).DisplayName;
        }

        /// <summary>
        /// Unbinds the view model.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // This reverses `BindViewModel`: it detaches the handler, releases the manager,
            // empties the lookup source and drops every control binding, so binding again later
            // starts from nothing.
            _languageManager.NotInList -= _languageManager_NotInList;
            _languageManager.Unsubscribe();
            _languageManager.BindLookupEditSource(null);
            this.ControlBindings.Clear();
        }
    }
}
