/*
 * Provides the editor for a TCP data source: a client/server mode choice plus host and port text
 * boxes, all laid out by the designer method. The constructor builds the controls, names
 * TcpConfigViewModel as the view model type and hooks the binding and unbinding events. When a
 * view model is bound, the handler ties the mode group, host and port to ListenMode, Address and
 * Port, hides the host box in server mode, hands the editors' captions to the view model as field
 * names and registers an error manager. Unbinding clears all of it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class TcpConfigView 
        : Garvanex.Controls.Controls.GarvanexXtraView
    {
        /// <summary>
        /// Joins the two mode check boxes into one bool? value; it is built in the constructor
        /// after InitializeComponent because it needs their CheckEdit controls.
        /// </summary>
        readonly CheckEditGroup<bool?> _radioEditGroup;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components;
        Controls.Layouts.GarvanexTableLayoutPanel _table;
        Controls.UserControls.GarvanexTextBox _port;
        Controls.UserControls.GarvanexWrapper _modeWrapper;
        Controls.UserControls.GarvanexCheckBox _modeClient;
        Controls.UserControls.GarvanexCheckBox _modeServer;
        Controls.Layouts.GarvanexTableLayoutPanel _modeTable;
        Controls.UserControls.GarvanexTextBox _host;

        public TcpConfigView()        {
            // Must run first, because the group below and every binding use controls created here.
            InitializeComponent();

           ViewModelType            = typeof(TcpConfigViewModel);
           ViewModelBinding        += DeviceDetailView_ViewModelBinding;
           ViewModelUnbinding      += TcpConfigView_ViewModelUnbinding;

            // The client check box maps to false and the server check box to true; the group's value feeds
            // ListenMode in the binding below.
            _radioEditGroup         = new CheckEditGroup<bool?>
            {
                { _modeClient.CheckEdit, false},
                { _modeServer.CheckEdit, true},
            };
        }

        void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Undoes the binding handler's work by clearing ControlBindings, where each binding
            // and the error manager were added.
            ControlBindings.Clear();
        }

        void DeviceDetailView_ViewModelBinding(
            object  sender,
            EventArgs   e
        ) {             var viewModel               = (TcpConfigViewModel)ViewModel;

           // Two-way link between the group's Value and ListenMode, so ticking the server box sets
           // ListenMode to true.
           ControlBindings.AddNotifyPropertyChangedBinding(             _radioEditGroup,              x => x.Value,              viewModel,              x => x.ListenMode );

           ControlBindings.AddBinding(             _host.TextEdit,              x => x.EditValue,              viewModel,              x => x.Address,              System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged 
           );

           ControlBindings.AddBinding(             _port.TextEdit,              x => x.EditValue,              viewModel,              x => x.Port,              System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged 
           );

           // One-way, with the value negated: ListenMode true (server) gives Visible false, so the
           // host box shows only in client mode, matching the Address rules that are skipped in
           // listen mode.
           ControlBindings.AddOneWayBinding(             _host,              x => x.Visible,              viewModel,              x => x.ListenMode,              x => !x 
           );


           // Keys come from property expressions, so they follow a rename; only Address and Port
           // get captions.
           viewModel.FieldNames = new System.Collections.Generic.Dictionary<string, string>
           {               { ReflectionHelpers.GetPropertyName<TcpConfigViewModel, string>(x => x.Address), _host.Caption},
                { ReflectionHelpers.GetPropertyName<TcpConfigViewModel, int>(x => x.Port), _port.Caption},

           };

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) 
            { 
                DataSource = ViewModel 
            });
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()        {             var resources = new System.ComponentModel.ComponentResourceManager(typeof(TcpConfigView));

            _modeWrapper                         = new Garvanex.Controls.UserControls.GarvanexWrapper();
            _modeTable                         = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _modeClient                         = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            _modeServer                         = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            _table                         = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _host                         = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _port                         = new Garvanex.Controls.UserControls.GarvanexTextBox();

            _modeWrapper.Panel.SuspendLayout();
            _modeWrapper.SuspendLayout();
            _modeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_modeClient.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_modeServer.CheckEditProperties)).BeginInit();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).BeginInit();
            SuspendLayout();
            resources.ApplyResources(_modeWrapper, "_modeWrapper");
            _modeWrapper.IsDescriptionVisible = false;
            _modeWrapper.Name = "_modeWrapper";
            resources.ApplyResources(_modeWrapper.Panel, "_modeWrapper.Panel");
            _modeWrapper.Panel.Controls.Add(_modeTable);
            _modeWrapper.Panel.Name = "Panel";
            resources.ApplyResources(_modeTable, "_modeTable");
            _modeTable.Controls.Add(_modeClient, 0, 0);
            _modeTable.Controls.Add(_modeServer, 0, 1);
            _modeTable.Name = "_modeTable";
            resources.ApplyResources(_modeClient, "_modeClient");
            _modeClient.Checked = false;
            _modeClient.CheckEditProperties.Caption = resources.GetString("_modeClient.CheckEditProperties.Caption");
            _modeClient.CheckEditProperties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _modeClient.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _modeTable.SetColumnSpan(_modeClient, 2);
            _modeClient.IsDescriptionVisible = true;
            _modeClient.Name = "_modeClient";
            resources.ApplyResources(_modeServer, "_modeServer");
            _modeServer.Checked = false;
            _modeServer.CheckEditProperties.Caption = resources.GetString("_modeServer.CheckEditProperties.Caption");
            _modeServer.CheckEditProperties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _modeServer.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _modeTable.SetColumnSpan(_modeServer, 2);
            _modeServer.IsDescriptionVisible = true;
            _modeServer.Name = "_modeServer";
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_host, 0, 1);
            _table.Controls.Add(_port, 0, 2);
            _table.Controls.Add(_modeWrapper, 0, 0);
            _table.Name = "_table";
            resources.ApplyResources(_host, "_host");
            _host.EditMaximumSize = new System.Drawing.Size(380, 0);
            _host.Name = "_host";
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new System.Drawing.Size(380, 0);
            _port.Name = "_port";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "TcpConfigView";
            _modeWrapper.Panel.ResumeLayout(false);
            _modeWrapper.Panel.PerformLayout();
            _modeWrapper.ResumeLayout(false);
            _modeWrapper.PerformLayout();
            _modeTable.ResumeLayout(false);
            _modeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_modeClient.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_modeServer.CheckEditProperties)).EndInit();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
