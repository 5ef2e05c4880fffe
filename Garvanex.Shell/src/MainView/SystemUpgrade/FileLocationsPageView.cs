/*
 * Shows six installation package slots, each a console, monitor or recording package in a 32- or
 * 64-bit build, and ties every slot to the view model. The designer lays out eighteen table rows,
 * three per slot: a header label, a row holding the read-only path edit with select and clear
 * buttons in columns 1 and 2, and a description spanning all three columns. BindViewModel links
 * each slot's package data property to its description label and path edit. It also sends clicks
 * on the slot's two buttons to the view model's shared select and clear commands. Because the
 * edits are read-only, a path changes only through the view model.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    /// <summary>
    /// Class that implements a view of file locations page.
    /// </summary>
    public sealed partial class FileLocationsPageView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FileLocationsPageView"/> class.
        /// </summary>
        public FileLocationsPageView()
        {
            // Creates the labels, edits and buttons that BindViewModel refers to, so it has to run
            // before any binding; until then those fields are null.
            this.InitializeComponent();
            // Records which view model type this view expects; the getter below casts ViewModel to
            // this same type.
            this.ViewModelType = typeof(FileLocationsPageViewModel);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>The view model</value>
        public FileLocationsPageViewModel FileLocationsPageViewModel
        {
            get
            {
                // A direct cast, so a view model of another type throws InvalidCastException, and
                // a null ViewModel yields null. BindViewModel therefore needs a
                // FileLocationsPageViewModel to be assigned first.
                return (FileLocationsPageViewModel)ViewModel;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Bind the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            // Each description shows the no-file resource text when Path is null, empty or
            // whitespace; otherwise it formats the resource with Version and then Md5 as
            // arguments. For example, a Path of "   " shows the no-file text even when Version and
            // Md5 are set. The next five bindings repeat this for the other slots.
            this.ControlBindings.AddActionPropertyBinding(
                this._console32description,
                this.FileLocationsPageViewModel,
                x => x.Console32InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            this.ControlBindings.AddActionPropertyBinding(
                this._console64description,
                this.FileLocationsPageViewModel,
                x => x.Console64InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            this.ControlBindings.AddActionPropertyBinding(
                this._monitor32description,
                this.FileLocationsPageViewModel,
                x => x.Monitor32InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            this.ControlBindings.AddActionPropertyBinding(
                this._monitor64description,
                this.FileLocationsPageViewModel,
                x => x.Monitor64InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            this.ControlBindings.AddActionPropertyBinding(
                this._recording32description,
                this.FileLocationsPageViewModel,
                x => x.Recording32InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            this.ControlBindings.AddActionPropertyBinding(
                this._recording64description,
                this.FileLocationsPageViewModel,
                x => x.Recording64InstallationPackageData,
                (c, p) => c.Text = string.IsNullOrWhiteSpace(p.Path) ? Resources.FileLocationsPageView_BindViewModel_No_file_selected : string.Format(Resources.FileLocationsPageView_InstallationPackageInfoFormat, p.Version, p.Md5));

            // The edit shows Path exactly as stored, without the whitespace test used for
            // descriptions. So a Path of "   " leaves visible whitespace here while the
            // description says no file is selected. The next five bindings cover the other slots.
            this.ControlBindings.AddActionPropertyBinding(
                this._console32edit,
                this.FileLocationsPageViewModel,
                x => x.Console32InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            this.ControlBindings.AddActionPropertyBinding(
                this._console64edit,
                this.FileLocationsPageViewModel,
                x => x.Console64InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            this.ControlBindings.AddActionPropertyBinding(
                this._monitor32edit,
                this.FileLocationsPageViewModel,
                x => x.Monitor32InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            this.ControlBindings.AddActionPropertyBinding(
                this._monitor64edit,
                this.FileLocationsPageViewModel,
                x => x.Monitor64InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            this.ControlBindings.AddActionPropertyBinding(
                this._recording32edit,
                this.FileLocationsPageViewModel,
                x => x.Recording32InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            this.ControlBindings.AddActionPropertyBinding(
                this._recording64edit,
                this.FileLocationsPageViewModel,
                x => x.Recording64InstallationPackageData,
                (c, p) => c.EditValue = p.Path);

            // All six select buttons share one SelectFileCommand, and only the
            // InstallationPackages value passed as the parameter tells the command which slot to
            // fill. A wrong enum value here would update another slot's data, and with it that
            // slot's label and edit.
            this.ControlBindings.AddParameterizedCommandBinding(this._console32select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Console32);
            this.ControlBindings.AddParameterizedCommandBinding(this._console64select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Console64);
            this.ControlBindings.AddParameterizedCommandBinding(this._monitor32select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Monitor32);
            this.ControlBindings.AddParameterizedCommandBinding(this._monitor64select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Monitor64);
            this.ControlBindings.AddParameterizedCommandBinding(this._recording32select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Recording32);
            this.ControlBindings.AddParameterizedCommandBinding(this._recording64select, this.FileLocationsPageViewModel.SelectFileCommand, BindingOptions.OnControlClick, InstallationPackages.Recording64);

            // The clear buttons follow the same pattern with ClearFileCommand, pairing each button
            // with the same enum value as its row's select button.
            this.ControlBindings.AddParameterizedCommandBinding(this._console32clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Console32);
            this.ControlBindings.AddParameterizedCommandBinding(this._console64clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Console64);
            this.ControlBindings.AddParameterizedCommandBinding(this._monitor32clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Monitor32);
            this.ControlBindings.AddParameterizedCommandBinding(this._monitor64clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Monitor64);
            this.ControlBindings.AddParameterizedCommandBinding(this._recording32clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Recording32);
            this.ControlBindings.AddParameterizedCommandBinding(this._recording64clear, this.FileLocationsPageViewModel.ClearFileCommand, BindingOptions.OnControlClick, InstallationPackages.Recording64);
        }

        /// <summary>
        /// Clean the bindings.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Empties the ControlBindings collection that BindViewModel filled, so the controls
            // stop following the bound view model and a later BindViewModel does not stack new
            // bindings on top of old ones.
            this.ControlBindings.Clear();
        }

        #endregion
    }
}
