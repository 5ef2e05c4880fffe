/*
 * Provides the editor for a UDP data source, which has only a port text box. The constructor
 * builds the control, names UdpConfigViewModel as the view model type and hooks the binding
 * events. Binding ties the box to Port, registers an error manager over the view model and gives
 * it the port caption as a field name. Unbinding clears the bindings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class UdpConfigView 
        : Garvanex.Controls.Controls.GarvanexXtraView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components;
        Controls.Layouts.GarvanexTableLayoutPanel _table;
        Controls.UserControls.GarvanexTextBox _port;

        public UdpConfigView()        {
            // Must run before anything touches _port.
            InitializeComponent();

           ViewModelType            = typeof(UdpConfigViewModel);
           ViewModelBinding        += DeviceDetailView_ViewModelBinding;
           ViewModelUnbinding      += UdpConfigView_ViewModelUnbinding;

        }

        void UdpConfigView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        void DeviceDetailView_ViewModelBinding(
            object  sender,
            EventArgs   e
        ) {             var viewModel               = (UdpConfigViewModel)ViewModel;

           // Edits reach Port as the value changes, not only when the box loses focus.
           ControlBindings.AddBinding(             _port.TextEdit,              x => x.EditValue,              viewModel,              x => x.Port,              System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged 
           );


            // Here the error manager is registered before FieldNames is set, the reverse of the
            // TCP view's order.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) 
            { 
                DataSource = ViewModel 
            });

           // Only Port is mapped; the key follows the property name through the expression.
           viewModel.FieldNames = new System.Collections.Generic.Dictionary<string, string>
           {               { ReflectionHelpers.GetPropertyName<UdpConfigViewModel, int>(x => x.Port), _port.Caption},

           };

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
        void InitializeComponent()        {             var resources = new System.ComponentModel.ComponentResourceManager(typeof(UdpConfigView));

            _table                         = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _port                         = new Garvanex.Controls.UserControls.GarvanexTextBox();

            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).BeginInit();
            SuspendLayout();
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_port, 0, 0);
            _table.Name = "_table";
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new System.Drawing.Size(380, 0);
            _port.Name = "_port";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "UdpConfigView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
