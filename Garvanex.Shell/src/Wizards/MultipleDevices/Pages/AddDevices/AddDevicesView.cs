/*
 * Shows the cached device models in a read-only, single-select grid and lets the user add devices
 * of the focused model. Focusing a row pushes that model into AddDevicesViewModel.SelectedModel,
 * which also fills the name box. The add button and a row double-click both run the view model's
 * AddCommand with an amount. Bindings and the grid data source are set up in OnLoad, so a
 * ViewModel must be passed to the constructor before the control loads.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using CentralServer;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.Start;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices {
    public partial class AddDevicesView : Garvanex.Controls.Controls.GarvanexXtraUserControl, Infrastructure.Bindings.IView, ISearchable, IInputEventPerformer {
        public AddDevicesView() {
            InitializeComponent();
            this._gridView.DefaultUi();
            this._gridViewBinder = new GridViewBinder(this._gridView);
            // Three columns read Vendor, Title and ChannelCount from each DeviceModel row, and the
            // two text columns sort with the shared default string comparer.
            this._gridViewBinder.AddColumn(c => c.NewColumn<DeviceModel, string>(
                Resources.AddDevicesView_VendorColumn_Caption, 100, x => x.Vendor).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceModel, string>(
                Resources.AddDevicesView_TitleColumn_Caption, 200,
                x => x.Title).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceModel, int>(
                Resources.AddDevicesView_ChannelCountColumn_Caption, 100, x => x.ChannelCount))
                .SetDefaultRowVisibility();
            this._gridView.ColumnAutoWidth().Readonly().SingleSelect().CapitalizeColumnCaptions();
            this._gridView.RowDoubleClicked += this.GridViewManagerRowDoubleClicked;
            this._gridView.FocusedRowChanged += this._gridView_FocusedRowChanged;
        }

        public AddDevicesView(AddDevicesViewModel viewModel)
            : this() {
            ViewModel = viewModel;      
        }

        public AddDevicesViewModel ViewModel {
            get;
            private set;
        }

        /// <summary>
        /// Hands the key to the grid and marks it handled so the host does not process the same key
        /// again.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e) {
            this._grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e) {
            return _grid.CanPerformKeyDown(e);
        }

        public void Search(string criteria) {
            this._gridViewBinder.SetSearchString(criteria);
        }


        #region Private Members

        /// <summary>
        /// Interface reads return the typed ViewModel, and assignments through the interface are
        /// ignored, so the constructor is where the view model is set.
        /// </summary>
        object Infrastructure.Bindings.IView.ViewModel { get { return this.ViewModel; } set { } }

        void _gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            var view = (GridView)sender;
            int rowHandle = e.FocusedRowHandle;
            // GetRow yields the DeviceModel bound at the focused handle. When it is null, the
            // SelectedModel setter leaves the previous ModelName in place.
            var selectedModel = (DeviceModel)view.GetRow(rowHandle);
            ViewModel.SelectedModel = selectedModel;
        }

        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e) {
            // A double-click always requests exactly one device, whatever amount the spin edit
            // shows.
            ViewModel.AddCommand.Execute(1);
        }

        protected override void OnLoad(EventArgs e) {
            // Design-time loads skip both base.OnLoad and the view-model bindings.
            if (DesignMode) return;

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel() {
            // The amount lives only in this view. It starts at 1 and follows the spin edit, which
            // the designer limits to 1–9999. It is passed to AddCommand as its parameter when the
            // button is clicked, and the button is disabled while CanExecute rejects the amount,
            // the selection or the name.
            var amount = new ObservableProperty<int>(1);
            ControlBindings.AddParameterizedCommandBinding(this._addButton, ViewModel.AddCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.DisableControlIfCommandCannotBeExecuted, amount);
            // The name box edits ModelName, which is the base of every generated device title.
            ControlBindings.AddBinding(this._deviceDetailedTextbox.TextEdit, x => x.Text, ViewModel, model => model.ModelName);
            ControlBindings.AddBinding(this._amount, x => x.EditValue, amount);
            this._grid.DataSource = this.ViewModel.Models;
        }

        #endregion

    }

}
