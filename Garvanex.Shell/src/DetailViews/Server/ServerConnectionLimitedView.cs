/*
 * Shows a detail page whose server port, multicast and SNMP fields are bound two-way to a
 * ServerConnectionLimitedViewModel, pushing each edit to the view model as soon as the control
 * value changes. The host must assign ViewModel before the page loads, because OnLoad binds every
 * control against that instance and hands it to the error manager.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class ServerConnectionLimitedView : DetailPageView
    {
        private ServerConnectionLimitedViewModel _viewModel;

        public ServerConnectionLimitedView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            // The cast throws InvalidCastException if the host passes any other view model type.
            set { _viewModel = (ServerConnectionLimitedViewModel)value; }
            get { return _viewModel; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();

            // Error display is wired only to the Cynotec port, HTTP port and SNMP port boxes; the
            // community box and multicast checkbox get no error provider.
            var errorManager = new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = _viewModel };
            Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_serverCynotecPort.TextEdit, errorManager);
            Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_serverHttpPort.TextEdit, errorManager);
            Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_snmpPort.TextEdit, errorManager);
        }

        private void BindViewModel()
        {
            //Binding to text boxes
            ControlBindings.AddBinding(
                _serverCynotecPort.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.ServerCynotecPort,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            //Binding to text boxes
            ControlBindings.AddBinding(
                _serverHttpPort.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.ServerHttpPort,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _serverEnableMulticastMode.CheckEdit,
                x => x.EditValue,
                _viewModel,
                x => x.EnableMulticastMode,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // The checkbox is hidden when the session lacks the Multicast feature, but its binding
            // above stays in place, so the view model value is still bound either way.
            _serverEnableMulticastMode.Visible = Globals.CurrentSession.Features.Contains(Feature.Multicast);

            // The SNMP port and community use the same on-change update mode as the server ports.
            ControlBindings.AddBinding(
                _snmpPort.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.SnmpPort,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            //Binding to text boxes
            ControlBindings.AddBinding(
                _snmpCommunity.TextEdit,
                x => x.EditValue,
                _viewModel,
                x => x.SnmpCommunity,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
