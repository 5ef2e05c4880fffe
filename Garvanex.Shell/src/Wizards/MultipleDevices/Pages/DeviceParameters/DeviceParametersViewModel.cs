/*
 * Edits the connection parameters (name, model, server, host, port, user name and password) of
 * every device selected in the parent's devices grid at once. Refresh reads each aggregated
 * property from all selected items, the edit commands and bindings change the common values, and
 * Apply saves only the changed properties back to each item. When several items are selected and
 * the host is a valid IP address, an increment mode gives each device its own address, offset from
 * the entered one by its position times Increment. A shared SimpleMonitor keeps the host and
 * increment change handlers, and Refresh, from setting off one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
	public class DeviceParametersViewModel : MultipleDevicesPageViewModel
	{
		#region Fields

		/// <summary>
		/// Step between the addresses of consecutive items in increment mode; it starts at 1.
		/// </summary>
		private int _increment = 1;
		/// <summary>
		/// Locked by Refresh and by both change handlers; each handler returns early while it is
		/// busy, so a value set inside one of them does not re-enter the other.
		/// </summary>
		private readonly SimpleMonitor _update = new SimpleMonitor();

		#endregion

		#region Constructors

		public DeviceParametersViewModel(MultipleDeviceViewModel parentViewModel)
		{
			ParentViewModel = parentViewModel;
			parentViewModel.DevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;
			IsDefault = true;
			// Starts empty, so the change, apply and increment features stay inactive until the
			// first selection event fills it.
			Items = new List<DevicesValidatableGridItem>();
			RegisterProperty((DeviceParametersViewModel x) => x.IsMultiple);
			RegisterProperty((DeviceParametersViewModel x) => x.IncrementDescription);
			RegisterProperty((DeviceParametersViewModel x) => x.IsIncrementApplicable);

			#region Commands

			ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
			RegisterCommand(ApplyCommand);
			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			RegisterCommand(CancelCommand);
			ChangeModelCommand = new HardCommand(ExecuteChangeModelCommand, CanExecuteChangeModelCommand);
			RegisterCommand(ChangeModelCommand);
			ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
			RegisterCommand(ChangeServerCommand);

			#endregion

			#region AggregatedProperties

			AggregatedProperties.Add(DeviceNameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.DeviceName), null)
				{
					DisplayName = Resources.DeviceParametersViewModel_DeviceName_DisplayName,
				});
			AggregatedProperties.Add(ModelProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.ModelId), GetModelDisplayTitle, null)
				{
					DisplayName = Resources.DeviceParametersViewModel_Model_DisplayName,
				});
			AggregatedProperties.Add(ServerProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.ServerId), GetServerTitle, null)
				{
					DisplayName = Resources.DeviceParametersViewModel_Server_DisplayName,
				});
			AggregatedProperties.Add(HostProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.Host), null)
				{
					DisplayName = Resources.DeviceParametersViewModel_Host_DisplayName,
				});
			AggregatedProperties.Add(PortProperty = new ConvertedAggregatedProperty(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.Port), x => ConvertToInt(x))
				{
					DisplayName = Resources.DeviceParametersViewModel_Port_DisplayName,
				});
			AggregatedProperties.Add(UsernameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.Username), null)
				{
					DisplayName = Resources.DeviceParametersViewModel_UserName_DisplayName,
				});
			AggregatedProperties.Add(PasswordProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper((DevicesValidatableGridItem x) => x.Password), null)
				{
					DisplayName = Resources.DeviceParametersViewModel_Password_DisplayName,
				});
			// Wraps the private IsIncrement of this view model rather than a grid item field,
			// which is why Refresh reads it with this instead of Items.
			IsIncrementProperty = new SimpleProperty<bool>(PropertyWrapperFactory.CreatePropertyWrapper((DeviceParametersViewModel x) => x.IsIncrement, true), false);

			// Runs before the handlers below are attached, so the initial read raises none of
			// them.
			Refresh();
			HostProperty.PropertyChanged += HostProperty_PropertyChanged;
			HostProperty.BeforeSave += HostProperty_BeforeSave;
			// Each device gets a different address in increment mode, so the host must count as
			// changed even when the shared value itself is unchanged; otherwise Apply would skip
			// saving it.
			HostProperty.GetIsChangedCallback += HostPropertyOnGetIsChangedCallback;
			IsIncrementProperty.PropertyChanged += IsIncrementProperty_PropertyChanged;

			#endregion

			// Keeps IncrementDescription in step with the host, the increment and the item count
			// whenever the view model updates.
			Updating += DeviceParametersViewModelUpdating;
		}

		private void DeviceParametersViewModelUpdating(object sender, EventArgs e)
		{
			RefreshIpSection();
		}

		#endregion

		#region EventHandlers

		private void HostPropertyOnGetIsChangedCallback(object sender, PropertyGetIsChangedEventArgs args)
		{
			if (IsIncrementApplicable && IsIncrementProperty.Value)
				args.IsChanged = true;
		}

		private void IsIncrementProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (_update.IsBusy)
				return;
			using (_update.Lock())
			{
				// The host is reassigned to its own value under the lock, so if this raises
				// HostProperty_PropertyChanged it returns at its IsBusy check and does not
				// overwrite the increment flag the user just set.
				HostProperty.Value = HostProperty.Value;
				UpdateState();
			}
		}

		private void HostProperty_BeforeSave(object sender, PropertyBeforeSaveEventArgs e)
		{
			if (IsIncrementApplicable && IsIncrementProperty.Value)
			{
				// A null or non-IP host is saved as typed, without an offset.
				var address = e.Value as string;
				if (address == null)
					return;

				IPAddress ipAddress;
				if (IPAddress.TryParse(address, out ipAddress))
				{
					var index = Items.IndexOf((DevicesValidatableGridItem)e.Object);
					e.Value = IpHelper.Increment(ipAddress, index * Increment).ToString();
				}
			}
		}

		private void HostProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (_update.IsBusy)
				return;
			using (_update.Lock())
			{
				// Any host edit switches increment mode on when it can apply (several items, valid
				// IP) and off otherwise.
				IsIncrementProperty.Value = IsIncrementApplicable;
				UpdateState();
			}
		}

		#endregion

		#region Properties

		public List<DevicesValidatableGridItem> Items { get; private set; }

		#region Commands

		public ICommand ChangeModelCommand { get; private set; }

		public ICommand ChangeServerCommand { get; private set; }

		public ICommand ApplyCommand { get; private set; }

		public ICommand CancelCommand { get; private set; }

		#endregion

		#region DevicesDisplayViewModel

		public MultipleDeviceViewModel ParentViewModel { get; private set; }

		#endregion

		#region Aggregated properties

		public SimpleAggregatedProperty<string> DeviceNameProperty { get; private set; }

		public ImageTextAggregatedProperty<int> ModelProperty { get; private set; }

		public ImageTextAggregatedProperty<int> ServerProperty { get; private set; }

		public SimpleAggregatedProperty<string> HostProperty { get; private set; }

		public ConvertedAggregatedProperty PortProperty { get; private set; }

		public SimpleAggregatedProperty<string> UsernameProperty { get; private set; }

		public SimpleAggregatedProperty<string> PasswordProperty { get; private set; }

		public SimpleProperty<bool> IsIncrementProperty { get; private set; }

		public bool IsIncrementApplicable
		{
			get
			{
				// Requires more than one selected item and a host that passes the IP address
				// check.
				return IsMultiple &&
					   HostProperty.Value != null &&
					   ValidationHelpers.IsValidIpAddress(HostProperty.Value);
			}
		}

		public int Increment
		{
			get { return _increment; }
			set { SetProperty2(ref _increment, value, "Increment"); }
		}

		private bool IsIncrement
		{
			get; set;
		}

		private void RefreshIpSection()
		{
			if (!IsIncrementApplicable)
			{
				IncrementDescription = string.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, HostProperty.Value);
				return;
			}

			IPAddress ipAddress;
			if (IPAddress.TryParse(HostProperty.Value, out ipAddress))
			{
				var ip = IpHelper.Increment(ipAddress, (Increment * (Items.Count - 1)));
				IncrementDescription = string.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, ip);
			}
			else
			{
				IncrementDescription = string.Format(Resources.IpsViewModel_RefreshIpSection_ToDescription_Format, HostProperty.Value);
			}
		}

		public string IncrementDescription { get; private set; }

		public bool IsMultiple
		{
			get { return Items.Count > 1; }
		}

		#endregion

		// ReSharper disable once ArrangeAccessorOwnerBody
		public override MultipleDeviceGridViewType MultipleDeviceGridViewType
		{
			get { return MultipleDeviceGridViewType.Device; }
		}

		#endregion

		private static string GetModelDisplayTitle(int modelId)
		{
			// Model id 0 shows the default title resource; any other id is looked up in the cached
			// device model data.
			return modelId == 0
					   ? Resources.Server_Title_Default
					   : Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>()[modelId].GetDisplayTitle();
		}

		private static string GetServerTitle(int serverId)
		{
			return Globals.CurrentSession
				.DataReader
				.GetCachedEntity<Resource>(serverId)
				.GetDisplayTitle(serverId);
		}

		/// <summary>
		/// Turns the port value into an int by its string form: "8080" becomes 8080, and null or
		/// "abc" becomes 0.
		/// </summary>
		private static int ConvertToInt(object value)
		{
			int result;
			if ((value != null) && Int32.TryParse(value.ToString(), out result))
				return result;
			return 0;
		}

		#region Commands

		private bool CanExecuteChangeServerCommand()
		{
			// The model and server choices need at least one selected device to write to.
			return Items.Count > 0;
		}

		private void ExecuteChangeServerCommand()
		{
			// The current common server id is passed in so the dialog can start from it; the
			// property changes only when the selection returns true.
			IResource resource = new Server { Id = ServerProperty.Value };
			if (Utils.SelectServerForDevice(ref resource, true, false))
				ServerProperty.Value = resource.Id;
		}

		private bool CanExecuteChangeModelCommand()
		{
			return Items.Count > 0;
		}

		private void ExecuteChangeModelCommand()
		{
			DeviceModel deviceModel = new DeviceModel { Id = ModelProperty.Value };
			// Offers only models that have neither the Dikey nor the MicroBridge capability flag.
			if (Utils.SelectDeviceModel(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Dikey | DeviceModelCapabilities.MicroBridge), ref deviceModel))
				ModelProperty.Value = deviceModel.Id;
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			// Drops pending edits by reading the values from the items again.
			Refresh();
		}

		private bool CanExecuteApplyCommand()
		{
			// A change to the increment flag alone also enables Apply, but only while at least one
			// item is selected.
			return (AggregatedProperties.Any(x => x.IsChanged) || IsIncrementProperty.IsChanged) && Items.Any();
		}

		private void ExecuteApplyCommand()
		{
			// The confirmation lists the changed properties and appears only for multi-device
			// edits; anything but OK cancels the whole apply.
			if (Items.Count > 1)
			{
				var message = string.Format(Resources.DeviceParametersViewModel_Apply_Message_Format, Items.Count);
				var properties = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
				if (Utils.ShowMultipleEditConfirmationDialog(message, properties, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != System.Windows.Forms.DialogResult.OK)
					return;
			}

			// List-changed events of the grids and of the parent's device and channel collections
			// are suspended for the whole save, so the per-item writes below run without a
			// notification on each change.
			using (ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents(true))
			using (ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents(true))
			using (ParentViewModel.Devices.SuspendListChangedEvents(true))
			using (ParentViewModel.Channels.SuspendListChangedEvents(true))
			{
				// For each item every changed property is saved; the host save passes through
				// HostProperty_BeforeSave, which swaps in the incremented address for that item.
				foreach (var item in Items)
					foreach (var editableProperty in AggregatedProperties.Where(x => x.IsChanged))
						editableProperty.Save(item);
			}
			// Reads the saved values back from the items, so the displayed state matches what was
			// written.
			Refresh();
		}

		#endregion

		#region EventHadlers

		private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			var selectedItems = ParentViewModel.DevicesGridViewModel.GetSelectedItems().ToList();
			// The old and new selections are compared before Items is replaced, so that
			// reselecting the same devices keeps any pending edits while a different set is read
			// afresh.
			var isSame = CollectionHelpers.ContainSameElements(selectedItems, Items);
			Items.Clear();
			Items.AddRange(selectedItems);
			OnPropertyChanged(() => Items);
			if (!isSame)
				Refresh();
			UpdateState();
		}

		#endregion

		#region HelperMethods

		private void Refresh()
		{
			// IsIncrement is reset to false before the read, so increment mode always starts off,
			// and the lock keeps the host and increment handlers from reacting to the values
			// loaded here. UpdateState runs only after the lock is released.
			using (_update.Lock())
			{
				IsIncrement = false;
				IsIncrementProperty.Read(this);
				foreach (var aggregatedProperty in AggregatedProperties)
					aggregatedProperty.Read(Items);
			}
			UpdateState();
		}
		#endregion
	}
}
