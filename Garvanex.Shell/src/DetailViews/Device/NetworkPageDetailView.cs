/*
 * Shows a device's network settings page (host, port, username, password) and ties each editor to
 * a NetworkPageDetailViewModel through ControlBindings. The constructor only builds and lays out
 * the controls. OnLoad then binds them and attaches validation errors, so ViewModel must be
 * assigned before the control loads. The password box's check box, description text and caption
 * depend on the view model's IsNew and IsSetPassword flags. Two link buttons run the view model's
 * open-in-browser and ping commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class NetworkPageDetailView : DetailPageView
    {
        private NetworkPageDetailViewModel _viewModel;
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _host;
        private GarvanexTextBox _port;
        private GarvanexTextBox _username;
        private GarvanexCheckedPasswordBox2 _password;
        private GarvanexFlowLayoutPanel _buttonsFlowPanel;
        private GarvanexSimpleButton _openDeviceInBrowser;
        private GarvanexSimpleButton _pingDevice;

        public NetworkPageDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type.
            set { _viewModel = (NetworkPageDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();

            // One error manager serves all five editors, including both password fields, with the
            // view model as its data source.
            var errorManager = new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };

            _port.TextEdit.SetupErrorProvider(errorManager);
            _host.TextEdit.SetupErrorProvider(errorManager);
            _username.TextEdit.SetupErrorProvider(errorManager);
            _password.TextEdit.SetupErrorProvider(errorManager);
            _password.TextEdit2.SetupErrorProvider(errorManager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_host.TextEdit, x => x.Text, _viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.Text, _viewModel, x => x.Port);
            ControlBindings.AddBinding(_username.TextEdit, x => x.Text, _viewModel, x => x.Username);
            
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, _viewModel, x => x.IsSetPassword);

            // For a new device the set-password check box is read-only, so the user can't toggle
            // it.
            ControlBindings.AddActionBinding(_password.CheckEdit, _viewModel, x => x.IsNew, (edit, viewModel) => edit.Properties.ReadOnly = viewModel.IsNew);

            // The description picks one of three texts: IsSetPassword wins first, then IsNew. For
            // example, IsSetPassword false and IsNew true gives the new-password text.
            ControlBindings.AddActionBinding(_password, _viewModel, x => x.IsSetPassword, 
                (box, model) => 
                    box.DescriptionLabel.Text = model.IsSetPassword 
                        ? Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword 
                        : model.IsNew
                            ? Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword
                            : Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged
            );
            // The caption is read from IsNew once, at bind time. It is not bound, so a later IsNew
            // change leaves it as is: true gives Caption_Set and false gives Caption_New.
            _password.Caption = _viewModel.IsNew
                        ? Resources.NetworkPageDetailView_Passwordbox_Caption_Set
                        : Resources.NetworkPageDetailView_Passwordbox_Caption_New;

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, _viewModel, x => x.Password);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, _viewModel, x => x.Password2);

            ControlBindings.AddCommandBinding(_openDeviceInBrowser, _viewModel.OpenDeviceInBrowserCommand, BindingOptions.DoNotBindVisibilityFromCommand, null);

            ControlBindings.AddCommandBinding(_pingDevice, _viewModel.PingDeviceCommand, BindingOptions.DoNotBindVisibilityFromCommand, null);
            // While IsPingingDevice is true the ping button shows the loading image, and it shows
            // no image otherwise. The button's 16x16 ImageSize is set in InitializeComponent.
            ControlBindings.AddActionBinding(_pingDevice, _viewModel, x => x.IsPingingDevice, (c, m) => c.Image = m.IsPingingDevice ? UiGlobals.LoadingImage16 : null);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before children are added and resumed afterwards. The table holds
        /// five rows: host, port, username, password and the button panel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(NetworkPageDetailView));
            _table = new GarvanexTableLayoutPanel();
            _host = new GarvanexTextBox();
            _port = new GarvanexTextBox();
            _username = new GarvanexTextBox();
            _password = new GarvanexCheckedPasswordBox2();
            _buttonsFlowPanel = new GarvanexFlowLayoutPanel();
            _openDeviceInBrowser = new GarvanexSimpleButton();
            _pingDevice = new GarvanexSimpleButton();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _table.SuspendLayout();
            _buttonsFlowPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_table);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_host, 0, 0);
            _table.Controls.Add(_port, 0, 1);
            _table.Controls.Add(_username, 0, 2);
            _table.Controls.Add(_password, 0, 3);
            _table.Controls.Add(_buttonsFlowPanel, 0, 4);
            _table.Name = "_table";
            // 
            // _host
            // 
            resources.ApplyResources(_host, "_host");
            _host.EditMaximumSize = new Size(380, 0);
            _host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new Size(380, 0);
            _port.Name = "_port";
            // 
            // _username
            // 
            resources.ApplyResources(_username, "_username");
            _username.EditMaximumSize = new Size(380, 0);
            _username.Name = "_username";
            // 
            // _password
            // 
            resources.ApplyResources(_password, "_password");
            _password.EditMaximumSize = new Size(380, 0);
            _password.IsDescriptionVisible = true;
            _password.IsPanelAutoDisabled = false;
            _password.IsReenterPasswordEnabled = false;
            _password.Name = "_password";
            // 
            // _buttonsFlowPanel
            // 
            resources.ApplyResources(_buttonsFlowPanel, "_buttonsFlowPanel");
            _buttonsFlowPanel.Controls.Add(_openDeviceInBrowser);
            _buttonsFlowPanel.Controls.Add(_pingDevice);
            _buttonsFlowPanel.Name = "_buttonsFlowPanel";
            // 
            // _openDeviceInBrowser
            // 
            resources.ApplyResources(_openDeviceInBrowser, "_openDeviceInBrowser");
            _openDeviceInBrowser.GarvanexControlProperties.ControlStyle = ControlStyleKind.LinkButton;
            _openDeviceInBrowser.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
            _openDeviceInBrowser.Name = "_openDeviceInBrowser";
            // 
            // _pingDevice
            // 
            resources.ApplyResources(_pingDevice, "_pingDevice");
            _pingDevice.GarvanexControlProperties.ControlStyle = ControlStyleKind.LinkButton;
            _pingDevice.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
            _pingDevice.ImageSize = new Size(16, 16);
            _pingDevice.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _pingDevice.Name = "_pingDevice";
            // 
            // NetworkPageDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "NetworkPageDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            _buttonsFlowPanel.ResumeLayout(false);
            _buttonsFlowPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
