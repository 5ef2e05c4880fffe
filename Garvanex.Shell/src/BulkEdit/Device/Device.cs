/*
 * A bulk-edit device page that binds a title box and two icon edit boxes to a
 * DeviceDetailViewModel. The constructor builds the controls and names the view model type, then
 * waits for ViewModelBinding. That handler wires each box's value, editability, read-only state
 * and change flag to the view model. It also attaches the server-selection command and the error
 * display, and shows the server box only when the Servers feature is on.
 */
using Garvanex.Infrastructure;
using Garvanex.Shell.ViewModels.BulkEdit.Device;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    public partial class Device : DetailPageView
    {
        /// <summary>The page's view model (the view model of the ViewModelType set in the constructor).</summary>
        private new DeviceDetailViewModel ViewModel
        {
            // The cast throws InvalidCastException if the base holds a view model of any other
            // type.
            get { return (DeviceDetailViewModel)base.ViewModel; }
        }

        public Device()
        {
            InitializeComponent();

            // The ViewModel cast above depends on this type.
            ViewModelType = typeof(DeviceDetailViewModel);

            ViewModelBinding += DeviceDetailView_ViewModelBinding;
        }

        /// <summary>
        /// Bindings are made here rather than in the constructor because they all read ViewModel.
        /// </summary>
        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, ViewModel, x => x.Title.Value);
            ControlBindings.AddBinding(_title.TextEdit, x => x.Enabled, ViewModel, x => x.Title.IsEditable);
            ControlBindings.AddBinding(_title.TextEdit, x => x.ReadOnly, ViewModel, x => x.Title.IsReadnly);           

            ControlBindings.AddOneWayBinding(_title.TextEdit, x => x.IsChanged, ViewModel, x => x.Title.IsChanged);

            ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.ModelId.Text);
            ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.ModelId.Image);
            ControlBindings.AddOneWayBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.ModelId.IsChanged);
            ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.Enabled, ViewModel, x => x.ModelId.IsEditable);
            ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.ReadOnly, ViewModel, x => x.ModelId.IsReadnly);

            // The model box has no command binding, so its button stays disabled, unlike the
            // server box's.
            _model.GarvanexIconTextEditButton.SimpleButton.Enabled = false;

            ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.ParentId.Text);
            ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.ParentId.Image);
            ControlBindings.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.ParentId.IsChanged);

            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, ViewModel.SelectServerCommand);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // Hiding the box leaves its bindings and command in place.
            _server.Visible = Globals.Features.Contains(Feature.Servers);
        }
    }
}
