/*
 * Edits the channel name and recording configuration of the channels selected in the parent
 * wizard's channels grid, one channel or several at once. Each selection change refills Items and
 * calls Refresh, so every aggregated property reads its current value from those items. The public
 * ChannelName, RecordingConfigName and RecordingConfigImage properties forward the aggregated
 * values and their change notifications. Apply writes only the changed aggregated properties back
 * to every item, asking for confirmation first when more than one item is selected, then reads the
 * values again. Cancel just reads again, which discards the pending edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings
{
	public class ChannelsViewModel : DeviceAutoDiscoveryPageViewModel
	{
		public ChannelsViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
			: base(parentViewModel)
		{
			// Items has to exist before the selection handler is attached and before Refresh runs
			// at the end of the constructor.
			Items = new List<ChannelsGridItem>();
			ParentViewModel.ChannelsGridViewModel.SelectedItemsChanged +=
				GridViewModel_SelectedItemsChanged;

			AggregatedProperties.Add(
				ChannelNameProperty = new SimpleAggregatedProperty<string>(
					PropertyWrapperFactory
						.CreatePropertyWrapper<ChannelsGridItem, string>(x => x.ChannelName))
									  {
										  DisplayName =
											  Properties.Resources.ChannelsViewModel_Channel_DisplayName
									  });

			AggregatedProperties.Add(
				RecordingConfigProperty =
					new ImageTextAggregatedProperty<int>(
						PropertyWrapperFactory
							.CreatePropertyWrapper<ChannelsGridItem, int>(x => x.RecordingConfigId),
						GetRecordingConfigTitle,
						GetRecordingConfigImage)
					{
						DisplayName = Properties.Resources.ChannelsViewModel_Recording_Config_DisplayName
					});

			// Edits change the aggregated property, so its notification is passed on as a change
			// of ChannelName for the bindings.
			ChannelNameProperty.PropertyChanged += (o, e) => OnPropertyChanged(() => ChannelName);

			// The image and the title are both derived from one id, so a change raises
			// notifications for both.
			RecordingConfigProperty.PropertyChanged += (o, e) =>
				{
					OnPropertyChanged(() => RecordingConfigName);
					OnPropertyChanged(() => RecordingConfigImage);
				};

			RegisterProperty<ChannelsViewModel, bool>(x => IsMultiple, false);

			RegisterCommand(ApplyCommand = new HardCommand(
				ExecuteApplyCommand,
				CanExecuteApplyCommand));

			RegisterCommand(CancelCommand = new HardCommand(
				ExecuteCancelCommand,
				CanExecuteCancelCommand));

			RegisterCommand(ChangeRecordingConfigCommand = new HardCommand(
				ExecuteChangeRecordingConfigCommand,
				CanExecuteChangeRecordingConfigCommand));

			// Items is still empty here, so the properties read from an empty selection.
			Refresh();
		}

		public bool IsMultiple
		{
			get { return Items.Count > 1; }
		}

		public string ChannelName
		{
			get { return ChannelNameProperty.Value; }
			[UsedImplicitly]
			set { ChannelNameProperty.Value = value; }
		}

		public string RecordingConfigName
		{
			get { return RecordingConfigProperty.Text; }
		}

		public Image RecordingConfigImage
		{
			get { return RecordingConfigProperty.Image; }
		}

		public ICommand ChangeRecordingConfigCommand { get; private set; }

		public ICommand ApplyCommand { get; private set; }

		public ICommand CancelCommand { get; private set; }

		public SimpleAggregatedProperty<string> ChannelNameProperty { get; private set; }

		public ImageTextAggregatedProperty<int> RecordingConfigProperty { get; private set; }

		public List<ChannelsGridItem> Items { get; private set; }

		public override DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType
		{
			get { return DeviceAutoDiscoveryGridViewType.Channels; }
		}

		private static string GetRecordingConfigTitle(int recordingSettingId)
		{
			// Id 0 gets the default title and, below, no image; any other id is looked up in the
			// session's cached entities.
			return recordingSettingId == 0
				? Properties.Resources.RecordingConfig_Title_Default
				: 
				CsObjectHelpers.GetDisplayTitle(
					Globals.CurrentSession.DataReader.GetCachedEntity<RecordingConfig>(recordingSettingId));
		}

		private static Image GetRecordingConfigImage(int recordingSettingId)
		{
			return recordingSettingId == 0
					   ? null
					   : ImageHelper.GetImage16(ImageType.RecordingConfig);
		}

		private bool CanExecuteChangeRecordingConfigCommand()
		{
			return Items.Count > 0;
		}

		private void ExecuteChangeRecordingConfigCommand()
		{
			// The current id is wrapped in a new RecordingConfig so the selection dialog can start
			// from it. The value changes only when the dialog returns true.
			var recordingConfig = new RecordingConfig
									  {
										  Id = RecordingConfigProperty.Value
									  };

			IResource selectedRecordingConfig = recordingConfig;

			if (Common.Utils.SelectRecordingConfig(ref selectedRecordingConfig))
			{
				RecordingConfigProperty.Value = selectedRecordingConfig.Id;
			}
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Refresh();
		}

		private bool CanExecuteApplyCommand()
		{
			// Apply is enabled only when at least one aggregated property has changed and at least
			// one item is selected.
			return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
		}

		private void ExecuteApplyCommand()
		{
			if (IsMultiple)
			{
				// With three selected channels, the count 3 is formatted into the confirmation
				// message.
				string message = string.Format(
					Properties.Resources.ChannelsViewModel_Apply_Message_Format,
					Items.Count);

				// Only the display names of the changed properties are listed in the dialog.
				IEnumerable<string> changedProperties = AggregatedProperties
					.Where(x => x.IsChanged)
					.Select(x => x.DisplayName);

				if (Common.Utils.ShowMultipleEditConfirmationDialog(
					message,
					changedProperties,
					"{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
				{
					return;
				}
			}

			// List change events on FoundChannels are suspended while the items are written. The
			// using block ends the suspension even if a save throws.
			using (ParentViewModel.FoundChannels.SuspendListChangedEvents(true))
			{
				foreach (ChannelsGridItem channel in Items)
				{
					foreach (var property in AggregatedProperties.Where(x => x.IsChanged))
					{
						property.Save(channel);
					}

					// An empty property name tells listeners that every property of this channel
					// may have changed.
					channel.RaisePropertyChanged(string.Empty);
				}
			}

			// The saved values are read back so the page reflects the items as they now are.
			Refresh();
		}

		private void GridViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			// The same list instance is cleared and refilled rather than replaced.
			Items.Clear();
			Items.AddRange(ParentViewModel.ChannelsGridViewModel.GetSelectedItems());
			OnPropertyChanged(() => Items);

			Refresh();
		}

		private void Refresh()
		{
			foreach (var property in AggregatedProperties)
			{
				property.Read(Items);
			}
			// UpdateState runs only after every property has read the current items.
			UpdateState();
		}
	}
}
