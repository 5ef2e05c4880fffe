/*
 * Builds a detail page for editing a server's connection settings: the network, the server address
 * and two ports, multicast mode, the internet address and ports, and the SNMP port and community.
 * InitializeComponent creates the editors and places them in nested table layouts. When the page
 * loads, BindViewModel ties each editor to a property of the assigned view model. A single action
 * binding on HasNetwork then swaps the server address caption and shows or hides the internet and
 * multicast rows. After binding, the editors are registered with one shared error manager.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Представление страницы сервера соединеия.
    /// </summary>
    public class ServerConnectionView : DetailPageView
    {
        #region Private Fields

        /// <summary>
        /// Typed reference set only by the ViewModel setter. Every binding in BindViewModel is
        /// created against the instance held here when the page loads.
        /// </summary>
        private ServerConnectionViewModel _viewModel;
        /// <summary>
        /// Designer container for non-visual components. Dispose releases it.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls. Binding cannot happen here because no view model exists until
        /// the ViewModel setter runs.
        /// </summary>
        public ServerConnectionView() { InitializeComponent(); }

        #endregion

        #region Public Properties

        /// <summary>
        /// Overrides the untyped base property so the page can keep a typed reference for its
        /// bindings.
        /// </summary>
        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type. Null is
            // accepted, but OnLoad then fails when it binds.
            set { _viewModel = (ServerConnectionViewModel)value; }
        }

        #endregion

        #region Protected Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are created before the error provider, so errors are attached to editors
            // that are already bound. The ViewModel must be set before the view loads.
            BindViewModel();
            // A single error manager serves every editor, and it reads errors from the view model.
            // The SNMP community editor is not registered with it.
            var errorProvider = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            // The network editor's error target is the nested icon-text edit, the same control
            // that BindViewModel binds to NetworkImage and NetworkTitle.
            _network.GarvanexIconTextEditButton.IconTextEdit.SetupErrorProvider(errorProvider);
            _serverIp.TextEdit.SetupErrorProvider(errorProvider);
            _serverCynotecPort.TextEdit.SetupErrorProvider(errorProvider);
            _serverHttpPort.TextEdit.SetupErrorProvider(errorProvider);
            _internetIp.TextEdit.SetupErrorProvider(errorProvider);
            _internetCynotecPort.TextEdit.SetupErrorProvider(errorProvider);
            _internetHttpPort.TextEdit.SetupErrorProvider(errorProvider);
            _snmpPort.TextEdit.SetupErrorProvider(errorProvider);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Called once from OnLoad. Each binding receives the view model instance as an argument,
        /// so assigning a different ViewModel after load does not move the existing bindings to it.
        /// </summary>
        private void BindViewModel()
        {
            // One-way binding: the network icon and title come only from the view model. The
            // network is changed only through ChangeNetworkCommand.
            ControlBindings.AddOneWayBinding(
                _network.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                _viewModel,
                x => x.NetworkImage);

            // The same edit that shows the network icon also shows the network title as its text.
            ControlBindings.AddOneWayBinding(
                _network.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text,
                _viewModel,
                x => x.NetworkTitle);

            // The button beside the network edit runs ChangeNetworkCommand. It is the only control
            // on this page tied to choosing a network.
            ControlBindings.AddCommandBinding(_network.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeNetworkCommand);

            // Reapplied whenever HasNetwork changes, so the caption, description and visibility of
            // the dependent fields always follow the chosen network.
            ControlBindings.AddActionBinding(
                this, _viewModel,
                x => x.HasNetwork,
                (view, model) =>
                {
                    // Suppresses repainting while several controls change together, so the page is
                    // redrawn once rather than after each change.
                    using(NoRedraw()) {
                        // With a network, the server address field uses the HasNetwork caption and
                        // description resources, and the three internet rows are shown.
                        if(model.HasNetwork) {
                            _serverIp.Caption = Resources.ServerConnectionView_HasNetwork_Caption;
                            _serverIp.Description = Resources.ServerConnectionView_HasNetwork_Description;
                            _internetIp.Visible = true;
                            _internetCynotecPort.Visible = true;
                            _internetHttpPort.Visible = true;
                            // The internet address field is disabled in both branches. It is shown
                            // for reading only when a network is set and is never editable from
                            // this page.
                            _internetIp.TextEdit.Enabled = false;
                            // Multicast mode needs both a network and the session's Multicast
                            // feature. Without a network it is always hidden.
                            _serverEnableMulticastMode.Visible = Globals.CurrentSession.Features.Contains(Feature.Multicast);
                        }
                        else {
                            // Without a network, the internet rows and the multicast checkbox are
                            // hidden. Their value bindings below still stay attached to the view
                            // model.
                            _serverIp.Caption = Resources.ServerConnectionView_HasNotNetwork_Caption;
                            _serverIp.Description = Resources.ServerConnectionView_HasNotNetwork_Description;
                            _internetIp.Visible = false;
                            _internetCynotecPort.Visible = false;
                            _internetHttpPort.Visible = false;
                            _internetIp.TextEdit.Enabled = false;
                            _serverEnableMulticastMode.Visible = false;
                        }
                    }
                });

            // OnPropertyChanged writes to the view model on every edit, not only when focus
            // leaves, so validation errors appear while the operator types.
            ControlBindings.AddBinding(_serverIp.TextEdit, x => x.EditValue, _viewModel, x => x.ServerIp, DataSourceUpdateMode.OnPropertyChanged);
            // Ports are bound through EditValue like the address fields. Any conversion to the
            // view model's property type is left to the binding.
            ControlBindings.AddBinding(_serverCynotecPort.TextEdit, x => x.EditValue, _viewModel, x => x.ServerCynotecPort, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_serverHttpPort.TextEdit, x => x.EditValue, _viewModel, x => x.ServerHttpPort, DataSourceUpdateMode.OnPropertyChanged);
            // The multicast checkbox stays bound while it is hidden, so the view model keeps its
            // EnableMulticastMode value whether or not the row is visible.
            ControlBindings.AddBinding(_serverEnableMulticastMode.CheckEdit, x => x.EditValue, _viewModel, x => x.EnableMulticastMode, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_internetIp.TextEdit, x => x.EditValue, _viewModel, x => x.InternetIp, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_internetCynotecPort.TextEdit, x => x.EditValue, _viewModel, x => x.InternetCynotecPort, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_internetHttpPort.TextEdit, x => x.EditValue, _viewModel, x => x.InternetHttpPort, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_snmpPort.TextEdit, x => x.EditValue, _viewModel, x => x.SnmpPort, DataSourceUpdateMode.OnPropertyChanged);
            // The community editor accepts at most 32 characters, because InitializeComponent sets
            // MaxLength to 32 on it.
            ControlBindings.AddBinding(_snmpCommunity.TextEdit, x => x.EditValue, _viewModel, x => x.SnmpCommunity, DataSourceUpdateMode.OnPropertyChanged);
        }
        #endregion

        #region Component Designer generated code/// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added non-visual components, so it is
            // disposed only when it exists.
            if(disposing && (components != null))
            {
                // Releases only the designer's components container. Child controls are released
                // by the base Dispose call below.
                components.Dispose();
            }

            // The base Control disposal releases the child editors and layouts created in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerConnectionView));
            this._innerTableLayout1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._internetHttpPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._internetCynotecPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._internetIp = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._serverHttpPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._serverCynotecPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._serverIp = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._network = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._serverEnableMulticastMode = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._snmpPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._snmpCommunity = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._internetHttpPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetCynotecPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetIp.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverHttpPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverCynotecPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverIp.TextEditProperties)).BeginInit();
            this._tableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._snmpPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._snmpCommunity.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayout1
            // 
            resources.ApplyResources(this._innerTableLayout1, "_innerTableLayout1");
            this._innerTableLayout1.Controls.Add(this._snmpCommunity, 0, 9);
            this._innerTableLayout1.Controls.Add(this._snmpPort, 0, 8);
            this._innerTableLayout1.Controls.Add(this._internetHttpPort, 0, 7);
            this._innerTableLayout1.Controls.Add(this._internetCynotecPort, 0, 6);
            this._innerTableLayout1.Controls.Add(this._internetIp, 0, 5);
            this._innerTableLayout1.Controls.Add(this._serverHttpPort, 0, 3);
            this._innerTableLayout1.Controls.Add(this._serverCynotecPort, 0, 2);
            this._innerTableLayout1.Controls.Add(this._serverIp, 0, 1);
            this._innerTableLayout1.Controls.Add(this._network, 0, 0);
            this._innerTableLayout1.Controls.Add(this._serverEnableMulticastMode, 0, 4);
            this._innerTableLayout1.Name = "_innerTableLayout1";
            // 
            // _internetHttpPort
            // 
            resources.ApplyResources(this._internetHttpPort, "_internetHttpPort");
            this._internetHttpPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._internetHttpPort.Name = "_internetHttpPort";
            // 
            // _internetCynotecPort
            // 
            resources.ApplyResources(this._internetCynotecPort, "_internetCynotecPort");
            this._internetCynotecPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._internetCynotecPort.Name = "_internetCynotecPort";
            // 
            // _internetIp
            // 
            resources.ApplyResources(this._internetIp, "_internetIp");
            this._internetIp.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._internetIp.Name = "_internetIp";
            // 
            // _serverHttpPort
            // 
            resources.ApplyResources(this._serverHttpPort, "_serverHttpPort");
            this._serverHttpPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverHttpPort.Name = "_serverHttpPort";
            // 
            // _serverCynotecPort
            // 
            resources.ApplyResources(this._serverCynotecPort, "_serverCynotecPort");
            this._serverCynotecPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverCynotecPort.Name = "_serverCynotecPort";
            // 
            // _serverIp
            // 
            resources.ApplyResources(this._serverIp, "_serverIp");
            this._serverIp.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverIp.Name = "_serverIp";
            // 
            // _network
            // 
            resources.ApplyResources(this._network, "_network");
            this._network.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._network.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._network.IsButtonVisible = true;
            this._network.Name = "_network";
            // 
            // _serverEnableMulticastMode
            // 
            this._serverEnableMulticastMode.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_serverEnableMulticastMode.Appearance.BackColor")));
            this._serverEnableMulticastMode.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._serverEnableMulticastMode, "_serverEnableMulticastMode");
            this._serverEnableMulticastMode.Checked = false;
            this._serverEnableMulticastMode.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._serverEnableMulticastMode.IsDescriptionVisible = true;
            this._serverEnableMulticastMode.Name = "_serverEnableMulticastMode";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._innerTableLayout1, 0, 1);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _snmpPort
            // 
            resources.ApplyResources(this._snmpPort, "_snmpPort");
            this._snmpPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._snmpPort.Name = "_snmpPort";
            // 
            // _snmpCommunity
            // 
            resources.ApplyResources(this._snmpCommunity, "_snmpCommunity");
            this._snmpCommunity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._snmpCommunity.Name = "_snmpCommunity";
            this._snmpCommunity.TextEditProperties.MaxLength = 32;
            // 
            // ServerConnectionView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServerConnectionView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayout1.ResumeLayout(false);
            this._innerTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._internetHttpPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetCynotecPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._internetIp.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverHttpPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverCynotecPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverIp.TextEditProperties)).EndInit();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._snmpPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._snmpCommunity.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// A single-column inner table holds every editor. Rows 0 to 9 are the network, the server
        /// address, the two server ports, multicast, the internet address, the two internet ports,
        /// the SNMP port and the SNMP community.
        /// </summary>
        private GarvanexTableLayoutPanel _innerTableLayout1;

        private GarvanexTextBox _internetHttpPort;
        private GarvanexTextBox _internetCynotecPort;
        private GarvanexTextBox _internetIp;
        private GarvanexTextBox _serverHttpPort;
        private GarvanexTextBox _serverCynotecPort;
        private GarvanexTextBox _serverIp;
        /// <summary>
        /// The network editor with its button made visible. Its edit width is capped at 380 like
        /// the text boxes.
        /// </summary>
        private GarvanexIconEditBox _network;
        private GarvanexCheckBox _serverEnableMulticastMode;
        /// <summary>
        /// The outer table placed in Panel. It holds the inner table in its row 1.
        /// </summary>
        private GarvanexTableLayoutPanel _tableLayout;
        private GarvanexTextBox _snmpCommunity;
        /// <summary>
        /// The SNMP port has an error target in OnLoad, but the SNMP community field declared above
        /// it does not.
        /// </summary>
        private GarvanexTextBox _snmpPort;
    }
}
