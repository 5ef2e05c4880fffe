/*
 * Gives the network settings page of the device bulk editor, bound to a
 * NetworkPageDetailViewModel: host, port, username and a password block. The designer builds the
 * controls, the constructor names the view model type, and the bindings are made only once the
 * base view raises ViewModelBinding. Each text field's value, enabled state and changed marker
 * follow the matching view model property, and an error manager shows validation errors on the
 * controls.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
    using System;
    using System.Collections.Generic;
    using Garvanex.Infrastructure.Bindings;
    using Controls;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Validation;
    using DevExpress.XtraEditors;
    using Garvanex.Controls.Helpers;
    using Shell.Properties;
    using Timer = System.Windows.Forms.Timer;

    public partial class NetworkDetailPageView : DetailPageView
    {   
        public NetworkDetailPageView()
        {
            // Controls must exist before the binding handler runs, because it reads captions and
            // editors from the designer fields.
            this.InitializeComponent();

            // The handler's cast of ViewModel depends on this type, so the two must stay in step.
            this.ViewModelType = typeof (NetworkPageDetailViewModel);
            this.ViewModelBinding += this.NetworkPageDetailView_ViewModelBinding;
        }

        private void NetworkPageDetailView_ViewModelBinding(
            object sender, EventArgs e)
        {
            // A direct cast: a view model of any other type throws InvalidCastException here.
            NetworkPageDetailViewModel vm = (NetworkPageDetailViewModel)this.ViewModel;

            // Maps the name of BaseProperty.Value to the port box's caption, so the port rule's
            // error is tied to a field the user recognises.
            vm.Port.FieldNames =
                new Dictionary<string, string>()
                {
                    {
                        ReflectionHelpers.GetPropertyName((BaseProperty bp) => bp.Value),
                        this._port.Caption
                    }
                };

            // Each text box binds EditValue to Value, Enabled to IsEditable, and IsChanged one
            // way. The password pair uses the two-way AddBinding for IsChanged instead. The check
            // box drives IsPasswordSet and the text box drives Password1. Host is read-only in the
            // view model, so its box stays disabled. The error manager is registered last, after
            // every binding exists, with the whole view model as its source.
            this.ControlBindings
                .AddBinding(
                    _host.TextEdit,
                    x => x.EditValue,
                    vm,
                    x => x.Host.Value)
                .AddBinding(
                    _host.TextEdit,
                    x => x.Enabled,
                    vm,
                    x => x.Host.IsEditable)
                .AddOneWayBinding(
                    _host.TextEdit, 
                    x => x.IsChanged, 
                    vm, 
                    x => x.Host.IsChanged)
                .AddBinding(
                    _port.TextEdit,
                    x => x.EditValue,
                    vm,
                    x => x.Port.Value)
                .AddBinding(
                    _port.TextEdit,
                    x => x.Enabled,
                    vm,
                    x => x.Port.IsEditable)
                .AddOneWayBinding(
                    _port.TextEdit, 
                    x => x.IsChanged, 
                    vm, 
                    x => x.Port.IsChanged)
                .AddBinding(
                    _username.TextEdit,
                    x => x.EditValue,
                    vm,
                    x => x.Username.Value)
                .AddBinding(
                    _username.TextEdit,
                    x => x.Enabled,
                    vm,
                    x => x.Username.IsEditable)
                .AddOneWayBinding(
                    _username.TextEdit, 
                    x => x.IsChanged, 
                    vm, 
                    x => x.Username.IsChanged)
                .AddBinding(
                    _password.CheckEdit,
                    x => x.EditValue,
                    vm.PasswordBlock,
                    x => x.IsPasswordSet.Value)
                .AddBinding(
                    _password.CheckEdit, 
                    x => x.IsChanged, 
                    vm.PasswordBlock,  
                    x => x.IsPasswordSet.IsChanged)
                .AddBinding(
                    _password.TextEdit,
                    x => x.EditValue,
                    vm.PasswordBlock,
                    x => x.Password1.Value)
                .AddBinding(
                    _password.TextEdit, 
                    x => x.IsChanged, 
                    vm.PasswordBlock,
                    x => x.Password1.IsChanged)
                .Register(
                    new DxPropertyErrorManager(this)
                    {
                        DataSource = this.ViewModel
                    });
        }
    }
}
