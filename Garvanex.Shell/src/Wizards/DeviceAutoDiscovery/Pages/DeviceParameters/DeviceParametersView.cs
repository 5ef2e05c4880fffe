/*
 * Provides the page where the name, model, server, host, port and login of the devices picked in
 * the discovery wizard are edited, one device or several at once. The constructor builds the
 * controls, limits Port to digits and tints the editable fields. BindViewModel then links each
 * field both ways to the view model, hooks Apply, Cancel and the change-model and change-server
 * buttons to commands, and sets which fields are enabled from the selection. Each aggregated
 * property reports its IsChanged state back through PropertyUpdated, and UnbindViewModel drops
 * every binding at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
  public class DeviceParametersView : GarvanexXtraView
  {
    public DeviceParametersView()
    {
      this.InitializeComponent();

      // Ensure that only digits can be entered into the Port field
      this._port.TextEdit.Properties.Mask.EditMask = @"\d+";
      // The mask rejects non-digit characters; clearing the field is handled by
      // TextEdit_EditValueChanged instead.
      this._port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

      // Do not allow empty value for Port. When empty, reset to the previous value.
      this._port.TextEdit.EditValueChanged += TextEdit_EditValueChanged;

      // Changed all background colors to make more difficult to miss the editable
      // fields.
      var bg = Color.FromArgb(213, 234, 235);
      // PropertyUpdated later switches UseBackColor on only for properties whose IsChanged is
      // true, so this tint ends up marking the edited fields.
      this._deviceName.TextEdit.Properties.Appearance.BackColor = bg;
      this._model.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = bg;
      this._server.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = bg;
      this._host.TextEdit.Properties.Appearance.BackColor = bg;
      this._port.TextEdit.Properties.Appearance.BackColor = bg;
      this._username.TextEdit.Properties.Appearance.BackColor = bg;
      this._password.TextEdit.Properties.Appearance.BackColor = bg;
    }

    public DeviceParametersView(DeviceParametersViewModel myViewModel)
      : this()
    {
      this.ViewModel = myViewModel;
    }

    /// <summary>
    /// The cast throws if ViewModel holds any other type, so every binding below assumes a
    /// DeviceParametersViewModel was assigned.
    /// </summary>
    private DeviceParametersViewModel MyViewModel => (DeviceParametersViewModel)this.ViewModel;

    #region Overriden Methods
    protected override void BindViewModel()
    {
      this.ControlBindings.AddCommandBinding(this._applyButton, this.MyViewModel.ApplyCommand);
      this.ControlBindings.AddCommandBinding(this._cancelButton, this.MyViewModel.CancelCommand);

      this.ControlBindings.AddBinding(
        this._deviceName.TextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.DeviceName,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddBinding(
        this._model.GarvanexIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.ModelName,
        DataSourceUpdateMode.OnPropertyChanged);
      // The type arguments are given explicitly so that the control's Image property binds to the
      // view model's ModelImage.
      this.ControlBindings.AddBinding<GarvanexIconTextEdit, object, DeviceParametersViewModel, Image>(
        this._model.GarvanexIconTextEditButton.IconTextEdit,
        x => x.Image,
        this.MyViewModel,
        m => m.ModelImage,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddCommandBinding(
        this._model.GarvanexIconTextEditButton.SimpleButton,
        this.MyViewModel.ChangeModelCommand);
      // The model button is disabled while several devices are edited; the whole _model box is
      // also disabled further down by the same condition.
      this.ControlBindings.AddOneWayBinding(
        this._model.GarvanexIconTextEditButton,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      this.ControlBindings.AddBinding(
        this._host.TextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.Host,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddBinding(
        this._port.TextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.Port,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddBinding(
        this._username.TextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.Username,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddBinding(
        this._password.TextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.Password,
        DataSourceUpdateMode.OnPropertyChanged);

      // Enable fields based on the devices selected in the left-hand grid.
      this.ControlBindings.AddActionBinding(
        this,
        this.MyViewModel,
        x => x.Items,
        (view, model) =>
        {
          // The connection fields are enabled only when every selected device is a network device.
          var areAllDevicesNetworkDevice = model.Items.All(x => x.IsNetworkDevice);
          // For example, with one network device and one other device selected, All returns false
          // and all four connection editors are disabled. With an empty Items list, All returns
          // true, so the fields stay enabled.
          this._host.TextEdit.Enabled = areAllDevicesNetworkDevice;
          this._port.TextEdit.Enabled = areAllDevicesNetworkDevice;
          this._username.TextEdit.Enabled = areAllDevicesNetworkDevice;
          this._password.TextEdit.Enabled = areAllDevicesNetworkDevice;

          // The server selection is enabled only when none of the selected devices is an attached device.
          this._server.GarvanexIconTextEditButton.Enabled = !model.Items.Any(x => x.IsAttachedDevice);
        });

      this.ControlBindings.AddBinding(
        this._server.GarvanexIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        this.MyViewModel,
        m => m.ServerName,
        DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding<GarvanexIconTextEdit, object, DeviceParametersViewModel, Image>(
        this._server.GarvanexIconTextEditButton.IconTextEdit,
        x => x.Image,
        this.MyViewModel,
        m => m.ServerImage,
        DataSourceUpdateMode.OnPropertyChanged);

      this.ControlBindings.AddCommandBinding(
        this._server.GarvanexIconTextEditButton.SimpleButton,
        this.MyViewModel.ChangeServerCommand);

      // Each of these seven bindings calls PropertyUpdated with the editor and its aggregated
      // property whenever that property's IsChanged value changes.
      this.ControlBindings.AddActionBinding(
        this._deviceName.TextEdit,
        this.MyViewModel.DeviceNameProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._model.GarvanexIconTextEditButton.IconTextEdit,
        this.MyViewModel.ModelProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._server.GarvanexIconTextEditButton.IconTextEdit,
        this.MyViewModel.ServerProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._host.TextEdit,
        this.MyViewModel.HostProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._port.TextEdit,
        this.MyViewModel.PortProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._username.TextEdit,
        this.MyViewModel.UsernameProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      this.ControlBindings.AddActionBinding(
        this._password.TextEdit,
        this.MyViewModel.PasswordProperty,
        x => x.IsChanged,
        this.PropertyUpdated);

      // A disabled outer box also disables its inner editor, so host and port can be edited only
      // when a single device is selected and all selected devices are network devices.
      this.ControlBindings.AddOneWayBinding(
        this._deviceName,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      this.ControlBindings.AddOneWayBinding(
        this._model,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      this.ControlBindings.AddOneWayBinding(
        this._host,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      this.ControlBindings.AddOneWayBinding(
        this._port,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      this.ControlBindings.AddOneWayBinding(
        this._server,
        x => x.Enabled,
        this.MyViewModel,
        m => m.IsMultiple,
        x => !x);

      // Only the visibility depends on the feature; the server bindings above are created either
      // way.
      this._server.Visible = Globals.Features.Contains(Feature.Servers);
    }

    /// <summary>
    /// Restyles one editor from the state of its aggregated property. The tint shows only while the
    /// value is changed. When IsValue is false, for example two devices with different ports, an
    /// empty editor shows the multiple-values text; otherwise it shows nothing.
    /// </summary>
    private void PropertyUpdated(BaseEdit e, IProperty p)
    {
      e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
      e.Properties.NullText = p.IsValue ? string.Empty : Resources.DeviceParametersView_PropertyUpdated_MultipleValues;
    }

    private void TextEdit_EditValueChanged(object sender, EventArgs e)
    {
      BaseEdit edit = (BaseEdit)sender;
      // Only an empty string triggers the restore; a null EditValue passes through unchanged.
      // Setting EditValue raises this handler again, but with the old, non-empty value it does
      // nothing more.
      if (Object.Equals(edit.EditValue, string.Empty))
        edit.EditValue = edit.OldEditValue;
    }

    protected override void UnbindViewModel()
    {
      // This removes the command, two-way, one-way and action bindings together, so BindViewModel
      // can add them again for another view model.
      this.ControlBindings.Clear();
    }
    #endregion

    #region Component Designer generated code
    private IContainer components;
    private GarvanexScrollableControl _scrollable;
    private GarvanexTableLayoutPanel _tableLayout;
    private GarvanexFlowLayoutPanel _commandFlowLayout;
    private GarvanexSimpleButton _cancelButton;
    private GarvanexSimpleButton _applyButton;
    private GarvanexLine _botomLine;
    private GarvanexTableLayoutPanel _innerTableLayout;
    private GarvanexIconEditBox _server;
    private GarvanexTextBox _deviceName;
    private GarvanexTextBox _host;
    private GarvanexTextBox _port;
    private GarvanexTextBox _username;
    private GarvanexTextBox _password;
    private GarvanexIconEditBox _model;

    /// <summary>
    /// Only the components container is disposed here; the child controls are disposed through the
    /// base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree while layout is suspended. The inner table puts, from row 0 down,
    /// device name, model, host, port, username, password and server. The outer table puts the
    /// scrolling fields in row 0, the line in row 1 and the Apply and Cancel buttons in row 2.
    /// Sizes and texts come from the resource file, and layout is resumed from the inner containers
    /// outwards.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceParametersView));
      this._scrollable = new GarvanexScrollableControl();
      this._innerTableLayout = new GarvanexTableLayoutPanel();
      this._server = new GarvanexIconEditBox();
      this._deviceName = new GarvanexTextBox();
      this._host = new GarvanexTextBox();
      this._port = new GarvanexTextBox();
      this._username = new GarvanexTextBox();
      this._password = new GarvanexTextBox();
      this._model = new GarvanexIconEditBox();
      this._tableLayout = new GarvanexTableLayoutPanel();
      this._commandFlowLayout = new GarvanexFlowLayoutPanel();
      this._applyButton = new GarvanexSimpleButton();
      this._cancelButton = new GarvanexSimpleButton();
      this._botomLine = new GarvanexLine();
      this._scrollable.SuspendLayout();
      this._innerTableLayout.SuspendLayout();
      this._tableLayout.SuspendLayout();
      this._commandFlowLayout.SuspendLayout();
      this.SuspendLayout();
      //
      // _scrollable
      //
      this._scrollable.Controls.Add(this._innerTableLayout);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      //
      // _innerTableLayout
      //
      resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
      this._innerTableLayout.Controls.Add(this._server, 0, 6);
      this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
      this._innerTableLayout.Controls.Add(this._host, 0, 2);
      this._innerTableLayout.Controls.Add(this._port, 0, 3);
      this._innerTableLayout.Controls.Add(this._username, 0, 4);
      this._innerTableLayout.Controls.Add(this._password, 0, 5);
      this._innerTableLayout.Controls.Add(this._model, 0, 1);
      this._innerTableLayout.Name = "_innerTableLayout";
      //
      // _server
      //
      resources.ApplyResources(this._server, "_server");
      this._server.EditMaximumSize = new Size(0, 0);
      this._server.IconTextEditButtonMaximumSize = new Size(0, 0);
      this._server.IsButtonVisible = true;
      this._server.Name = "_server";
      //
      // _deviceName
      //
      resources.ApplyResources(this._deviceName, "_deviceName");
      this._deviceName.EditMaximumSize = new Size(0, 0);
      this._deviceName.Name = "_deviceName";
      //
      // _host
      //
      resources.ApplyResources(this._host, "_host");
      this._host.EditMaximumSize = new Size(0, 0);
      this._host.Name = "_host";
      //
      // _port
      //
      resources.ApplyResources(this._port, "_port");
      this._port.EditMaximumSize = new Size(0, 0);
      this._port.Name = "_port";
      //
      // _username
      //
      resources.ApplyResources(this._username, "_username");
      this._username.EditMaximumSize = new Size(0, 0);
      this._username.Name = "_username";
      //
      // _password
      //
      resources.ApplyResources(this._password, "_password");
      this._password.EditMaximumSize = new Size(0, 0);
      this._password.Name = "_password";
      //
      // _model
      //
      resources.ApplyResources(this._model, "_model");
      this._model.EditMaximumSize = new Size(0, 0);
      this._model.IconTextEditButtonMaximumSize = new Size(0, 0);
      this._model.IsButtonVisible = true;
      this._model.Name = "_model";
      //
      // _tableLayout
      //
      resources.ApplyResources(this._tableLayout, "_tableLayout");
      this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
      this._tableLayout.Controls.Add(this._botomLine, 0, 1);
      this._tableLayout.Controls.Add(this._scrollable, 0, 0);
      this._tableLayout.Name = "_tableLayout";
      //
      // _commandFlowLayout
      //
      resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
      this._commandFlowLayout.Controls.Add(this._applyButton);
      this._commandFlowLayout.Controls.Add(this._cancelButton);
      this._commandFlowLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
      this._commandFlowLayout.Name = "_commandFlowLayout";
      //
      // _applyButton
      //
      resources.ApplyResources(this._applyButton, "_applyButton");
      this._applyButton.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.CommandButton;
      this._applyButton.Name = "_applyButton";
      this._applyButton.ShowFocusRectangle = DefaultBoolean.True;
      //
      // _cancelButton
      //
      resources.ApplyResources(this._cancelButton, "_cancelButton");
      this._cancelButton.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.CommandButton;
      this._cancelButton.Name = "_cancelButton";
      this._cancelButton.ShowFocusRectangle = DefaultBoolean.True;
      //
      // _botomLine
      //
      resources.ApplyResources(this._botomLine, "_botomLine");
      this._botomLine.LineWidth = 1;
      this._botomLine.Name = "_botomLine";
      this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      //
      // DeviceParametersView
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._tableLayout);
      this.Name = "DeviceParametersView";
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._innerTableLayout.ResumeLayout(false);
      this._innerTableLayout.PerformLayout();
      this._tableLayout.ResumeLayout(false);
      this._tableLayout.PerformLayout();
      this._commandFlowLayout.ResumeLayout(false);
      this._commandFlowLayout.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
