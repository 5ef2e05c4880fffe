/*
 * Shows a device's details and binds each designer-created control to a DeviceDetailViewModel once
 * the control loads. ViewModel must be set before OnLoad, because BindViewModel reads _viewModel
 * directly. Title and hardware id use AddBinding. Model, server and external source code are shown
 * through one-way bindings and change only through the commands on their buttons. The server box
 * is shown or hidden by a feature flag, and the external source code box by the current device
 * model.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Shell.Views;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Extensions;
    using System.Linq;

    /// <summary>
    /// Provides a class that represents the view that deals specifically with <see cref="DeviceModel"/>. This class inherits <see cref="DetailPageView"/>.
    /// </summary>
    public partial class DeviceDetailView : DetailPageView
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDetailView"/> class.
        /// </summary>
        public DeviceDetailView()
		{
			this.InitializeComponent();
		}

    private DeviceDetailViewModel _viewModel;
    /// <summary>
    /// The setter casts, so a value of any other type throws InvalidCastException.
    /// </summary>
    public override Object ViewModel { get { return _viewModel; } set { _viewModel = (DeviceDetailViewModel) value; } }

        /// <summary>
        /// Raises the <see cref="E:Load" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.BindViewModel();
        }

        private void BindViewModel()
        {
            // Registers an error manager whose data source is the view model, scoped to this view.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this._viewModel });

            ControlBindings.AddBinding(this._titleDetailedTextbox, x => x.Enabled, this._viewModel, x => x.IsTitleEditable);
            ControlBindings.AddBinding(this._titleDetailedTextbox.TextEdit, x => x.Text, this._viewModel, x => x.Title);

            ControlBindings.AddOneWayBinding(this._modelEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, this._viewModel, x => x.DeviceModelName);
            ControlBindings.AddOneWayBinding(this._modelEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, this._viewModel, x => x.DeviceModelImage);
            ControlBindings.AddCommandBinding(this._modelEdit.GarvanexIconTextEditButton.SimpleButton, this._viewModel.SelectDeviceModelCommand, Infrastructure.Bindings.Commands.BindingOptions.OnlyWhenEnabled);
            // The model picker is enabled only while IsNew is true, so an existing device's model
            // cannot be reselected here.
            ControlBindings.AddBinding(this._modelEdit, x => x.Enabled, this._viewModel, x => x.IsNew);

            ControlBindings.AddOneWayBinding(this._server.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, this._viewModel, x => x.ServerName);
            ControlBindings.AddOneWayBinding(this._server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, this._viewModel, x => x.ServerImage);
            // Wraps the server command's state as a Value property, which the server box's Enabled
            // follows through the binding below.
            var selectServerState = new Infrastructure.Bindings.Commands.CommandToPropertyWrapper(this._viewModel.SelectServerCommand, false);
            ControlBindings.Register(selectServerState);
            ControlBindings.AddNotifyPropertyChangedBinding(this._server, x => x.Enabled, selectServerState, x => x.Value);
            ControlBindings.AddCommandBinding(this._server.GarvanexIconTextEditButton.SimpleButton, this._viewModel.SelectServerCommand, Infrastructure.Bindings.Commands.BindingOptions.OnlyWhenEnabled);

            ControlBindings.AddBinding(this._hardwareId.TextEdit, x => x.Text, this._viewModel, x => x.HardwareId);

            ControlBindings.AddOneWayBinding(this._externalSourceCode.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, this._viewModel, x => x.ExternalSourceCode);
            ControlBindings.AddCommandBinding(this._externalSourceCode.GarvanexIconTextEditButton.SimpleButton, this._viewModel.GenerateExternalSourceCodeCommand, Infrastructure.Bindings.Commands.BindingOptions.OnlyWhenEnabled);

            // Runs on each DeviceModel change, so the external source code box follows whichever
            // model is currently selected.
            ControlBindings.AddActionBinding(this, _viewModel, x => x.DeviceModel, (view, model) =>
            {
                var hasData = _viewModel.DeviceModel.Get(x => x.IsExternalSource(), false);

                this._externalSourceCode.Visible = hasData;
            });

            // This is read once at bind time rather than bound, so later changes to the feature
            // set do not update it.
            this._server.Visible = Globals.Features.Contains(Feature.Servers);
        }
    }
}
