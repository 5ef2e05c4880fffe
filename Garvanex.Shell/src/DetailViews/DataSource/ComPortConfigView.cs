/*
 * Binds a serial port settings panel of five lookup editors (port, baud rate, data bits, stop bits
 * and parity) to a ComPortConfigViewModel. The constructor prepares the editors and hooks the base
 * view's binding events. When a view model is bound, the handler fills each editor's item list and
 * ties its value to the matching view model property in both directions. It also registers an
 * error manager and gives the view model a map from property names to editor captions. The
 * unbinding handler clears those bindings again.
 */
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public partial class ComPortConfigView : GarvanexXtraView
    {
        public ComPortConfigView()
        {
            // InitializeComponent must run first, because the five editors used below are created
            // there.
            InitializeComponent();
            ViewModelType = typeof(ComPortConfigViewModel);
            ViewModelBinding += ComPortConfigView_ViewModelBinding;
            ViewModelUnbinding += ComPortConfigView_ViewModelUnbinding;

            // All five editors get the same two flags and the same lookup formatting, so they
            // behave alike.
            _comPort.LookUpEdit.HandleEmptyText = true;
            _comPort.LookUpEdit.HandleNotInList = true;

            _baudRate.LookUpEdit.HandleEmptyText = true;
            _baudRate.LookUpEdit.HandleNotInList = true;

            _dataBits.LookUpEdit.HandleEmptyText = true;
            _dataBits.LookUpEdit.HandleNotInList = true;

            _stopBits.LookUpEdit.HandleEmptyText = true;
            _stopBits.LookUpEdit.HandleNotInList = true;

            _parity.LookUpEdit.HandleEmptyText = true;
            _parity.LookUpEdit.HandleNotInList = true;

            LookupHelpers.FormatForLookupEntry(_comPort.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_baudRate.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_dataBits.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_stopBits.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_parity.LookUpEdit.Properties);
        }

        void ComPortConfigView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Removes the bindings added by ComPortConfigView_ViewModelBinding when the view model
            // is unbound.
            ControlBindings.Clear();
        }

        void ComPortConfigView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast assumes the bound view model has the type set in ViewModelType in the
            // constructor; any other type throws InvalidCastException here.
            var viewModel = (ComPortConfigViewModel)ViewModel;

            // Item lists are assigned before the value bindings below push the current values into
            // the editors.
            _comPort.LookUpEdit.Properties.DataSource = viewModel.ComPortList;
            _baudRate.LookUpEdit.Properties.DataSource = viewModel.BaudRateList;
            _dataBits.LookUpEdit.Properties.DataSource = viewModel.DataBitsList;
            _stopBits.LookUpEdit.Properties.DataSource = viewModel.StopBitsList;
            _parity.LookUpEdit.Properties.DataSource = viewModel.ParityList;

            // OnPropertyChanged writes each edit to the view model as soon as EditValue changes,
            // not when the control is validated.
            ControlBindings.AddBinding(_comPort.LookUpEdit, x => x.EditValue, viewModel, x => x.ComPort, DataSourceUpdateMode.OnPropertyChanged);
            // Copies the property into NotInListText. The string port name is used as it is, while
            // the int properties below go through ToString.
            ControlBindings.AddActionPropertyBinding(_comPort.LookUpEdit.Properties, viewModel, x => x.ComPort, (p, s) => p.NotInListText = s);
            // The port editor is enabled only while the view model's IsDataReceived is true.
            ControlBindings.AddBinding(_comPort.LookUpEdit, x => x.Enabled, viewModel, x => x.IsDataReceived, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_baudRate.LookUpEdit, x => x.EditValue, viewModel, x => x.BaudRate, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddActionPropertyBinding(_baudRate.LookUpEdit.Properties, viewModel, x => x.BaudRate, (p, s) => p.NotInListText = s.ToString());
            ControlBindings.AddBinding(_dataBits.LookUpEdit, x => x.EditValue, viewModel, x => x.DataBits, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddActionPropertyBinding(_dataBits.LookUpEdit.Properties, viewModel, x => x.DataBits, (p, s) => p.NotInListText = s.ToString());
            ControlBindings.AddBinding(_stopBits.LookUpEdit, x => x.EditValue, viewModel, x => x.StopBits, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddActionPropertyBinding(_stopBits.LookUpEdit.Properties, viewModel, x => x.StopBits, (p, s) => p.NotInListText = s.ToString());
            ControlBindings.AddBinding(_parity.LookUpEdit, x => x.EditValue, viewModel, x => x.Parity, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddActionPropertyBinding(_parity.LookUpEdit.Properties, viewModel, x => x.Parity, (p, s) => p.NotInListText = s.ToString());
            // The error manager takes the same view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            // Keys are property names and values are captions; for example, the BaudRate key maps
            // to _baudRate's caption. ToDictionary throws on a repeated key, so each property may
            // appear only once.
            viewModel.FieldNames = new[]
            {
                new { prop = ReflectionHelpers.GetPropertyName<ComPortConfigViewModel, string>(x => x.ComPort), desc = _comPort.Caption },
                new { prop = ReflectionHelpers.GetPropertyName<ComPortConfigViewModel, int>(x => x.BaudRate), desc = _baudRate.Caption },
                new { prop = ReflectionHelpers.GetPropertyName<ComPortConfigViewModel, int>(x => x.DataBits), desc = _dataBits.Caption },
                new { prop = ReflectionHelpers.GetPropertyName<ComPortConfigViewModel, int>(x => x.StopBits), desc = _stopBits.Caption },
                new { prop = ReflectionHelpers.GetPropertyName<ComPortConfigViewModel, int>(x => x.Parity), desc = _parity.Caption },
            }.ToDictionary(k => k.prop, v => v.desc);
        }
    }
}
