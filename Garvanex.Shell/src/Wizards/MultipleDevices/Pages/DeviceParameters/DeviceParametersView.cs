/*
 * Code-behind for a wizard page that edits device parameters: name, model, server, host, port,
 * username, password and the increment option. The constructor builds the designer layout, limits
 * the port to digits, and sets the updated-field colour on every field editor except the increment
 * box. BindViewModel then ties each editor to its view-model property, the buttons to commands,
 * and each property to PropertyUpdated so tint and placeholder follow its state; UnbindViewModel
 * clears every binding. The view model must be a DeviceParametersViewModel before binding, because
 * every binding reads it through a cast.
 */
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
    using System.Drawing;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.AggregatedProperties;
    using Garvanex.Shell.Properties;

    public partial class DeviceParametersView : GarvanexXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceParametersView"/> class.
        /// </summary>
        public DeviceParametersView()
        {
            // Must run first, since every following line touches controls that InitializeComponent
            // creates.
            this.InitializeComponent();

            // The regular-expression mask \d+ accepts one or more digits only, so "8080" can be
            // typed but "80a" cannot.
            this._port.TextEdit.Properties.Mask.EditMask = @"\d+";
            this._port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

            // The mask alone cannot stop the field from being emptied, so this handler undoes a
            // change that leaves the text empty.
            this._port.TextEdit.EditValueChanged += TextEdit_EditValueChanged;

            // The colour is only prepared here; it becomes visible when PropertyUpdated turns
            // UseBackColor on for a changed property.
            this._deviceName.TextEdit.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._model.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor =
                Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._server.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor =
                Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._host.TextEdit.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._port.TextEdit.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._username.TextEdit.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._password.TextEdit.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
            this._isIncrement.Properties.Appearance.BackColor = Garvanex.Controls.UiGlobals.UpdatedFieldColor;
        }

        /// <summary>
        /// Direct cast of the base ViewModel, so a view model of another type throws
        /// InvalidCastException here and in every binding that uses it.
        /// </summary>
        public DeviceParametersViewModel DeviceParametersViewModel
        {
            get { return (DeviceParametersViewModel)this.ViewModel; }
        }

        /// <summary>
        /// Here all the bindings must go
        /// </summary>
        protected override void BindViewModel()
        {
            // UI commands
            this.ControlBindings.AddCommandBinding(this._applyButton, this.DeviceParametersViewModel.ApplyCommand);
            this.ControlBindings.AddCommandBinding(this._cancelButton, this.DeviceParametersViewModel.CancelCommand);

            this.ControlBindings.AddBinding(this._deviceName.TextEdit, x => x.EditValue,
                this.DeviceParametersViewModel.DeviceNameProperty, x => x.Value);

            // Text and image of the model box both come from the same ModelProperty, so one value
            // drives both.
            this.ControlBindings.AddBinding(this._model.GarvanexIconTextEditButton.IconTextEdit, x=> x.EditValue, this.DeviceParametersViewModel.ModelProperty, x=>x.Text);
            this.ControlBindings.AddBinding(this._model.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, this.DeviceParametersViewModel.ModelProperty, x => x.Image);
            this.ControlBindings.AddCommandBinding(this._model.GarvanexIconTextEditButton.SimpleButton, this.DeviceParametersViewModel.ChangeModelCommand);

            this.ControlBindings.AddBinding(
                this._host.TextEdit,
                x => x.EditValue,
                this.DeviceParametersViewModel.HostProperty,
                x => x.Value);

            this.ControlBindings.AddBinding(
                this._port.TextEdit,
                x => x.EditValue,
                this.DeviceParametersViewModel.PortProperty,
                x => x.Value);

            this.ControlBindings.AddBinding(
                this._username.TextEdit,
                x => x.EditValue,
                this.DeviceParametersViewModel.UsernameProperty,
                x => x.Value);

            this.ControlBindings.AddBinding(
                this._password.TextEdit,
                x => x.EditValue,
                this.DeviceParametersViewModel.PasswordProperty,
                x => x.Value);


            // The check edit is bound directly, without the TextEdit wrapper the text boxes use.
            this.ControlBindings.AddBinding (this._isIncrement, x => x.EditValue, this.DeviceParametersViewModel.IsIncrementProperty, x => x.Value);

            this.ControlBindings.AddBinding(this._server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, this.DeviceParametersViewModel.ServerProperty, x => x.Text);
            this.ControlBindings.AddBinding(this._server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, this.DeviceParametersViewModel.ServerProperty, x => x.Image);

            this.ControlBindings.AddCommandBinding(this._server.GarvanexIconTextEditButton.SimpleButton, this.DeviceParametersViewModel.ChangeServerCommand);

            // Align background to simplify the understanding
            this.ControlBindings.AddActionBinding(this._deviceName.TextEdit, this.DeviceParametersViewModel.DeviceNameProperty, x => x.IsChanged, this.PropertyUpdated);
            // Each action binding pairs an editor with its property's IsChanged so that
            // PropertyUpdated can set that editor's tint and placeholder from the property.
            this.ControlBindings.AddActionBinding(this._model.GarvanexIconTextEditButton.IconTextEdit, this.DeviceParametersViewModel.ModelProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._server.GarvanexIconTextEditButton.IconTextEdit, this.DeviceParametersViewModel.ServerProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._host.TextEdit, this.DeviceParametersViewModel.HostProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._port.TextEdit, this.DeviceParametersViewModel.PortProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._username.TextEdit, this.DeviceParametersViewModel.UsernameProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._password.TextEdit, this.DeviceParametersViewModel.PasswordProperty, x => x.IsChanged, this.PropertyUpdated);
            this.ControlBindings.AddActionBinding(this._isIncrement, this.DeviceParametersViewModel.IsIncrementProperty, x => x.IsChanged, this.PropertyUpdated);
            // Increment is a plain view-model member rather than a property with change state, so
            // no action binding tints its editor.
            this.ControlBindings.AddBinding(this._increment, x => x.EditValue, this.DeviceParametersViewModel, y => y.Increment);
            this.ControlBindings.AddOneWayBinding(this._IncrementDescription, x => x.Text, this.DeviceParametersViewModel, x => x.IncrementDescription);
            // The converter inverts the flag: IsMultiple true gives Enabled false, so the name
            // cannot be edited while several devices are handled.
            this.ControlBindings.AddOneWayBinding(this._deviceName, x => x.Enabled, this.DeviceParametersViewModel, x => x.IsMultiple, x=>!x);

            // The whole group of check box, increment box and description is hidden or shown
            // together.
            this.ControlBindings.AddOneWayBinding(this._incrementTable, x => x.Visible, this.DeviceParametersViewModel, x => x.IsIncrementApplicable);
            // Set once when binding and not bound, so the server picker only reflects the feature
            // set as it is at that moment.
            this._server.Visible = Globals.Features.Contains(Feature.Servers);
        }

        /// <summary>
        /// Here all the bindings must be cleared
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Removes all command, value, action and one-way bindings added in BindViewModel.
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Receives the editor and its property from an action binding.
        /// </summary>
        private void PropertyUpdated(DevExpress.XtraEditors.BaseEdit e, IProperty p)
        {
            // The tint is drawn only while the property reports IsChanged, and is switched off
            // again once it does not.
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // When the property holds no value, the editor shows the resource text in place of an
            // empty value; otherwise the placeholder is empty.
            e.Properties.NullText = p.IsValue ? string.Empty : Resources.DeviceParametersView_PropertyUpdated_NullText;
        }

        private void TextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            var edit = (DevExpress.XtraEditors.BaseEdit)sender;
            // Only an exact empty string matches, so a null EditValue is not reverted.
            if (object.Equals(edit.EditValue, string.Empty))
            {
                // Putting back the previous value means that erasing "8080" leaves "8080" in the
                // field.
                edit.EditValue = edit.OldEditValue;
            }
        }
    }
}
