/*
 * Keeps a grid of validatable device rows in step with the parent wizard's device list, and adds
 * delete and copy commands and per-row validation. The constructor builds a synchronization
 * manager. It wraps each Device in a DevicesValidatableGridItem that shares one validator and the
 * parent view model. After that, the constructor wires up the commands and registers the rules.
 * Both commands act through the parent view model rather than on Items directly. Copy clones the
 * current device and every channel whose ParentId is that device's Id. Delete hands all selected
 * devices to the parent for removal.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Views.Wizards.MultipleDevices;
using Garvanex.Views.Grids;

using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
	public class DevicesGridViewModel : GridViewModel<DevicesValidatableGridItem>
	{
		#region Fields
		private readonly Dictionary<Int32, Int32> _map = new Dictionary<Int32, Int32>();
		private readonly Validator<DevicesValidatableGridItem> _validator = new Validator<DevicesValidatableGridItem>();
		[UsedImplicitly]
		BindingListSynchronizationManager<Device, DevicesValidatableGridItem> _bindingListSynchronizationManager;
		#endregion

		#region Constructors
		public DevicesGridViewModel(MultipleDeviceViewModel parentViewModel)
			: base(null)
		{
			ParentViewModel = parentViewModel;

			var devices = ParentViewModel.Devices;
			var deviceGridItems = Items;

			// Mirrors ParentViewModel.Devices into Items. Each device becomes one grid item built
			// by the lambda with the shared _validator. Devices are matched using
			// CSObjectComparer.
			_bindingListSynchronizationManager = new BindingListSynchronizationManager<Device, DevicesValidatableGridItem>(
				devices,
				deviceGridItems,
				d => new DevicesValidatableGridItem(_validator, d, ParentViewModel),
				null,
				new CSObjectComparer<Device>()
			);
			_bindingListSynchronizationManager.Start();

			#region DeleteCommand
			var deleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
			DeleteCommand = deleteCommand;
			RegisterCommand(deleteCommand);
			#endregion

			#region CopyCommand
			var copyCommand = new HardCommand(ExecuteCopyCommand, CanExecuteCopyCommand);
			CopyCommand = copyCommand;
			RegisterCommand(copyCommand);
			#endregion

			#region Validation
			_validator.AddRule(x => x.DeviceName, x =>
				!String.IsNullOrWhiteSpace(x.DeviceName),
				x => Properties.Resources.DevicesGridViewModel_TitleField_EmptyError);
			// The rule passes only when the name occurs exactly once across the persisted and
			// local sets together. Two devices both titled "Cam" give a count of 2, and both fail.
			_validator.AddRule(x => x.DeviceName, x =>
			{
				int count = this.ParentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(new EntitySet[] { this.ParentViewModel.PersistedSet, this.ParentViewModel.LocalSet }, "Title", x.DeviceName);
				return count == 1;
			},
				x => Properties.Resources.DevicesGridViewModel_TitleField_Duplicated_Error);
			// Host rules apply only to network devices. For any other device, both rules pass
			// whatever Host holds.
			_validator.AddRule(x => x.Host, x =>
				!x.IsNetworkDevice || !String.IsNullOrWhiteSpace(x.Host),
				x => Properties.Resources.DevicesGridViewModel_HostField_EmptyError);
			// Accepts either a valid host name or a valid IP address.
			_validator.AddRule(x => x.Host, x =>
				!x.IsNetworkDevice || (ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host)),
				x => Properties.Resources.DevicesGridViewModel_HostField_NotValidError);
			#endregion
		}

		/// <summary>
		/// Copy needs a current row with a device model, because ExecuteCopyCommand reads
		/// DeviceModel.Id, Capabilities and Title.
		/// </summary>
		private bool CanExecuteCopyCommand()
		{
			return Current != null && Current.DeviceModel != null;
		}

		#endregion

		#region Properties
		public MultipleDeviceViewModel ParentViewModel { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand CopyCommand { get; private set; }
		#endregion

		#region Operations
		private void ExecuteCopyCommand()
		{
			// List-change events on Channels and Devices stay suspended while the device and its
			// channels are added. The inner Devices suspension is disposed first.
			using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ParentViewModel.Channels, true))
			{
				using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ParentViewModel.Devices, true))
				{
					DevicesValidatableGridItem devicesValidatableGridItem = Current;
					// The copy gets a fresh Id from the session's object factory. Its title comes
					// from the copy format resource applied to the source title. ConfigFlags are
					// taken from the model's Capabilities, not from the source device.
					Device device = new Device
					{
						Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
						Title = string.Format(Properties.Resources.DevicesGridViewModel_Copy_DeviceTitle_Format,
							devicesValidatableGridItem.Device.Title),
						ModelId = devicesValidatableGridItem.DeviceModel.Id,
						ParentId = devicesValidatableGridItem.Device.ParentId,
						ConfigFlags = devicesValidatableGridItem.DeviceModel.Capabilities,
						Host = devicesValidatableGridItem.Device.Host,
						Port = devicesValidatableGridItem.Device.Port,
						Username = devicesValidatableGridItem.Device.Username,
						Password = devicesValidatableGridItem.Device.Password
					};
					var copyingDevice = device;

					ParentViewModel.AddDevice(copyingDevice);

					// The snapshot keeps a fixed Count for the loop. It also avoids enumerating
					// Channels while AddChannel changes it.
					var existingChannels = 
						ParentViewModel.Channels.Where(x => x.ParentId == devicesValidatableGridItem.Device.Id).ToList();
					for (int index = 0; index < existingChannels.Count; index++)
					{
						DeviceChannel srcChannel = existingChannels[index];
						// Index is 0-based and the title number is index + 1, so three source
						// channels become indexes 0 to 2, titled 1 to 3. The last title argument
						// is true only when there is more than one channel. Each copy gets a new
						// Id and SourceGuid, and keeps the source's motion-detection,
						// recording-group and replication settings.
						var channel = new DeviceChannel
						{
							Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
							Index = index,
							ParentId = copyingDevice.Id,
							Title = CsObjectHelpers.ComposeDeviceChannelTitle(
								devicesValidatableGridItem.DeviceModel.Title,
								copyingDevice.Title,
								index + 1,
								existingChannels.Count > 1
							),
							SourceGuid = Guid.NewGuid(),
							RecordingGroupId = srcChannel.RecordingGroupId,
							MDMinimalFrameInterval = srcChannel.MDMinimalFrameInterval,
							MDMode = srcChannel.MDMode,
							MDSensitivity = srcChannel.MDSensitivity,
							MDUseLowResolutionStream = srcChannel.MDUseLowResolutionStream,
							ReplicationChannelId = srcChannel.ReplicationChannelId
						};
						var copyingChannel = channel;

						ParentViewModel.AddChannel(copyingChannel);
					}
				}
			}
		}
		/// <summary>
		/// First throws InvalidOperationException when no row has that device Id.
		/// </summary>
		public DevicesValidatableGridItem GetDevicesGridItem(Int32 deviceId)
		{
			return Items.First(x => x.Device.Id == deviceId);
		}

		/// <summary>
		/// Delete is enabled when at least one row is selected.
		/// </summary>
		private bool CanExecuteDeleteCommand()
		{
			bool any = GetSelectedItems().Any();
			return any;
		}

		private void ExecuteDeleteCommand()
		{
			// The selection is materialized into a list before being passed to the parent.
			List<Device> devices = GetSelectedItems().Select(x => x.Device).ToList();
			ParentViewModel.RemoveDevices(devices);
		}
		#endregion
	}
}
