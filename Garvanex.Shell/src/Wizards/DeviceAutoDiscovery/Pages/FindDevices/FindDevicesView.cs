/*
 * A wizard page where the user chooses how to look for devices (an IP range, selected network
 * adapters, or attached devices only) and enters ports and credentials. The constructor builds the
 * radio-style group, the adapter grid columns and the ports input mask, and the check-state
 * handler shows only the inputs the chosen mode uses. OnLoad binds the controls to
 * FindDevicesViewModel, so the view-model constructor must be used at runtime; the parameterless
 * one leaves ViewModel null. InitializeView sizes the page once, before it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices
{
	public partial class FindDevicesView : DialogControlBase, IDialogView, IView, IInitializeView
	{
		/// <summary>
		/// Never read after construction; the field keeps the group of the three check edits alive
		/// for the life of the view.
		/// </summary>
		[UsedImplicitly]
		private readonly CheckEditGroup<object> _radioEditGroup;

		/// <summary>
		/// Holds the binder that defines the adapter grid's columns; it is likewise not read again
		/// after the constructor.
		/// </summary>
		[UsedImplicitly]
		private GridViewBinder _networkAdapterGridViewBinder;

		public FindDevicesView()
		{
			InitializeComponent();
			_networkAdapterGridView.DefaultUi();

			var vendor = (Vendors)InformationHelper.GetServerProductVendor();
			// The check edit is hidden before the group is built, so it still joins the group
			// while hidden.
			if (vendor == Vendors.Axis)
			{
				_scanAttachedDevicesRadioButton.Visible = false;
			}
			_radioEditGroup = new CheckEditGroup<object>()
			{
				{_scanIpRangeRadioButton.CheckEdit}, {_scanNetworkAdapterRadioButton.CheckEdit}, {_scanAttachedDevicesRadioButton.CheckEdit}
			};

			_networkAdapterGridViewBinder = new GridViewBinder(_networkAdapterGridView);
			// Columns are a checkbox bound to IsSelected, then read-only, non-focusable title, IP
			// address and mask columns, each sorted by display text with the given comparer.
			_networkAdapterGridViewBinder.AddColumn(get => get.NewCheckedColumn<Selectable<NetworkAdapterInformation>, bool>(x => x.IsSelected))
					.AddColumn(c => c.NewColumn<Selectable<NetworkAdapterInformation>, string>(GridColumnType.Text,
							Resources.FindDevicesView_AdapterColumn_Caption, 100, UnboundColumnType.Object, x => x.Value.Title)
							.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText).Readonly()
							.Do(x => x.GridColumn.OptionsColumn.AllowFocus = false))
					.AddColumn(c => c.NewColumn<Selectable<NetworkAdapterInformation>, string>(GridColumnType.Text,
						Resources.FindDevicesView_IpAddressColumn_Caption, 50, UnboundColumnType.Object, x => x.Value.IpAddress)
						.CompareWith(Garvanex.Controls.UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText).Readonly()
						.Do(x => x.GridColumn.OptionsColumn.AllowFocus = false))
					.AddColumn(c => c.NewColumn<Selectable<NetworkAdapterInformation>, string>(GridColumnType.Text,
							Resources.FindDevicesView_MaskColumn_Caption, 50, UnboundColumnType.Object, x => x.Value.IpAddressMask)
							.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText).Readonly()
							.Do(x => x.GridColumn.OptionsColumn.AllowFocus = false));
			_networkAdapterGridView.ColumnAutoWidth(true).CapitalizeColumnCaptions();
			_networkAdapterGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			_scanIpRangeRadioButton.CheckEdit.CheckStateChanged += CheckEdit_CheckStateChanged;
			_scanNetworkAdapterRadioButton.CheckEdit.CheckStateChanged += CheckEdit_CheckStateChanged;
			_scanAttachedDevicesRadioButton.CheckEdit.CheckStateChanged += CheckEdit_CheckStateChanged;
			_networkAdapterGridView.OptionsNavigation.UseTabKey = false;
			_ports.TextEdit.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
			// Allows comma-separated digit groups with an optional trailing comma, so "80,443," is
			// accepted mid-typing but "80,,443" or ",80" is not. The mask does not limit port
			// range, so "99999" passes.
			_ports.TextEdit.Properties.Mask.EditMask = @"[0-9]+(,[0-9]+)*,?";
			_ports.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			_ports.TextEdit.Properties.Mask.ShowPlaceHolders = false;
		}

		/// <summary>
		/// Shared by all three check edits. Ports and credentials show for adapter or IP-range
		/// mode. In attached-devices mode, or with nothing checked, the grid, range, ports and
		/// credentials all stay hidden.
		/// </summary>
		private void CheckEdit_CheckStateChanged(object sender, EventArgs e)
		{
			_networkAdapterGrid.Visible = _scanNetworkAdapterRadioButton.Checked;
			_ipAddressTableLayout.Visible = _scanIpRangeRadioButton.Checked;
			_ports.Visible = _scanNetworkAdapterRadioButton.Checked || _scanIpRangeRadioButton.Checked;
			_credentials.Visible = _scanNetworkAdapterRadioButton.Checked || _scanIpRangeRadioButton.Checked;
		}

		public FindDevicesView(FindDevicesViewModel viewModel)
			: this()
		{
			ViewModel = viewModel;
		}

		public FindDevicesViewModel ViewModel { get; private set; }

		protected override void OnLoad(EventArgs e)
		{
			// The designer has no view model to bind, so both base.OnLoad and binding are skipped
			// there.
			if (DesignMode)
				return;
			base.OnLoad(e);
			BindViewModel();
		}

		private void BindViewModel()
		{
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
			ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
			// The grid is fed the adapter collection directly rather than through ControlBindings.
			_networkAdapterGridView.GridControl.DataSource = ViewModel.NetworkAdapters;

			ControlBindings
				.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, ViewModel, x => x.ServerTitle)
				.AddOneWayBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.ServerImage)
				.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, ViewModel.ChangeServerCommand)
				.AddBinding(_scanIpRangeRadioButton.CheckEdit, x => x.Checked, ViewModel, x => x.IsScanIpRange)
				.AddBinding(_scanNetworkAdapterRadioButton.CheckEdit, x => x.Checked, ViewModel, x => x.IsScanNetworkAdapter)
				.AddBinding(_scanAttachedDevicesRadioButton.CheckEdit, x => x.Checked, ViewModel, x => x.IsScanAttachedDevicesOnly)
				.AddBinding(_fromIpEdit, x => x.Text, ViewModel, x => x.FromIp)
				.AddBinding(_toIpEdit, x => x.Text, ViewModel, x => x.ToIp)
				.AddBinding(_credentials.MemoEdit, x => x.Text, ViewModel, x => x.Credentials)
				.AddBinding(_ports.TextEdit, x => x.Text, ViewModel, x => x.Ports)
				.AddCommandBinding(_okButton, ViewModel.OkCommand)
				.AddCommandBinding(_cancelButton, ViewModel.CancelCommand)
				.AddCommandBinding(_resetButton, ViewModel.ResetCommand, BindingOptions.UpdateEnabled | BindingOptions.UpdateVisibility);
			// Set after the bindings, on every load, from the global feature set.
			_server.Visible = Globals.Features.Contains(Feature.Servers);
		}

		object IView.ViewModel
		{
			get { return ViewModel; }
			// Writes are ignored; the view model can only come from the constructor.
			set { }
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return ViewModel; }
		}

		IButtonControl IDialogView.AcceptButton
		{
			// Both buttons return null; OK and Cancel act through their command bindings instead.
			get { return null; }
		}

		IButtonControl IDialogView.CancelButton
		{
			get { return null; }
		}
		
    private Size _initialSize;

		void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
		{
			// Forces the controls to be created so the layouts report real heights. With a maximum
			// of 500, a bottom layout of 60 and an inner layout of 520, height becomes 500 and the
			// scrollable panel carries the rest. Width is kept and proposedSize is unused.
			CreateControl();
			var height = Math.Min(maximumSize.Height, _bottomTableLayout.Height + _innerTableLayout.Height);
			_initialSize = new Size(Width, height);
			Size = _initialSize;
		}

		Size IInitializeView.InitialSize { get { return _initialSize; } }
	}
}
