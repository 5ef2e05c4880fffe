/*
 * Backs the device channels page, which shows one row for each channel slot of a device. Each row
 * may hold a DeviceChannel. Initialize must run first to hook the device details page. Load then
 * reads the device's saved channels from the session cache into _channels and builds rows holding
 * clones. The Attach, Detach and Reset commands swap the channel on the current row, and changes
 * on the details page resize or retitle the rows. GetIsChanged compares the rows against
 * _channels, and Save turns both lists into update objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Device
{
	// ViewModel for DeviceChannelsPage
	public class DeviceChannelsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ISearchable
	{
		/// <summary>
		/// Rows shown on the page, with indexes 0 to row count minus one; Items returns this same
		/// list.
		/// </summary>
		private readonly UiBindingList<DeviceChannelsListItem> _items;
		/// <summary>
		/// Channels as saved for this device, ordered by Index. They are the baseline for Reset,
		/// GetIsChanged and Save, and stay null until Load runs.
		/// </summary>
		private IList<DeviceChannel> _channels;
		private DeviceChannelsListItem _current;
		private DeviceDetailViewModel _detailsViewModel;
		private ICSObject _resource;
		private IEnumerable _selectedItems;

		/// <summary>
		/// Two channels with the same Id count as updated when their Index or Title differ. Hashing
		/// on Id alone keeps equal channels on equal hashes.
		/// </summary>
		private class ChannelUpdateComparer : IEqualityComparer<DeviceChannel>
		{
			public bool Equals(DeviceChannel x, DeviceChannel y)
			{
				return x.Id == y.Id && x.Index == y.Index && x.Title == y.Title;
			}

			public int GetHashCode(DeviceChannel obj)
			{
				return obj.Id.GetHashCode();
			}
		}

		public DeviceChannelsPageViewModel()
		{
			_items = new UiBindingList<DeviceChannelsListItem>();

			RegisterGetIsChangedDelegate(GetIsChanged);

			ICommand cmd;
			RegisterCommand(AttachCommand = cmd = new HardCommand(ExecuteAttachCommand, CanExecuteAttachCommand));
			RegisterCommand(DetachCommand = cmd = new HardCommand(ExecuteDetachCommand, CanExecuteDetachCommand));
			RegisterCommand(ResetCommand = cmd = new HardCommand(ExecuteResetCommand, CanExecuteResetCommand));
		}

		// Gets command which detach channel resource.
		public ICommand DetachCommand { get; private set; }

		// Gets command which attach channel resource.
		public ICommand AttachCommand { get; private set; }

		// Gets command which resets channel resource to its saved state.
		public ICommand ResetCommand { get; private set; }

		// Gets list of DeviceChannelsListItem
		public BindingList<DeviceChannelsListItem> Items
		{
			get { return _items; }
		}

		// Gets or sets current DeviceChannelsListItem
		public object Current
		{
			get { return _current; }
			set
			{
				// The cast throws for anything but a DeviceChannelsListItem or null. Command state
				// and CurrentChanged update only when SetField reports a new value.
				if (PropertyChangedNotifier.SetField(ref _current, (DeviceChannelsListItem)value))
				{
					UpdateState();
					OnCurrentChanged();
				}
			}
		}

		public event EventHandler CurrentChanged;

		public void Search(string criteria)
		{
		}

		// Gets selected items.
		public IEnumerable GetSelectedItems()
		{
			// Never returns null: before any selection is set, an empty sequence is returned.
			return _selectedItems ?? Enumerable.Empty<DeviceChannelsListItem>();
		}

		// Sets selected items.
		public void SetSelectedItems(IEnumerable items)
		{
			_selectedItems = items;
			OnSelectedItemsChanged();
		}

		public event EventHandler SelectedItemsChanged;

		private bool CanExecuteDetachCommand()
		{
			return Current != null && _current.DeviceChannel != null;
		}

		private void ExecuteDetachCommand()
		{
			_current.DeviceChannel = null;
			UpdateState();
		}

		private bool CanExecuteAttachCommand()
		{
			// Attach needs a current row with no channel. It reads the device model, so Initialize
			// must already have run.
			return _current != null && _current.DeviceChannel == null && !(_current.Index > _detailsViewModel.DeviceModel.ChannelCount);
		}

		private void ExecuteAttachCommand()
		{
			IResource channel = _current.DeviceChannel;
			// Only channels on rows that are not new are passed as in use.
			IEnumerable<DeviceChannel> usedChannels = Items.Select(x => x.DeviceChannel).Where(x => x != null && !x.IsNew());

			if (Utils.SelectDetachedChannel(ref channel, usedChannels))
			{
				// If the picked channel has Id 0, the row is left empty. Otherwise the row gets a
				// clone of the cached channel, moved to this row's index.
				var clone = channel.Id != 0 ? (DeviceChannel)Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(channel.Id).Clone() : null;
				if (!ReferenceEquals(clone, null))
				{
					clone.Index = _current.Index;
				}

				_current.DeviceChannel = clone;

				UpdateState();
			}
		}

		private bool CanExecuteResetCommand()
		{
			if (Current == null) return false;

			var currentChannel = _current.DeviceChannel;
			// SingleOrDefault throws if two saved channels share this index.
			var savedChannel = _channels.SingleOrDefault(x => x.Index == _current.Index);

			// Example: if the row holds Id 9 where Id 7 was saved, Reset is enabled; Id 7 on both
			// sides disables it. If only one side has a channel, Reset is enabled; with neither,
			// only a new device enables it.
			if (currentChannel != null && savedChannel != null)
			{
				return currentChannel.Id != savedChannel.Id;
			}

			return currentChannel != null || savedChannel != null || _resource.IsNew();
		}

		private void ExecuteResetCommand()
		{
			// A new device has no saved channels, so Reset fills the row with a fresh channel that
			// carries a new id, this row's index and this device as parent.
			if (_resource.IsNew())
			{
				DeviceChannel deviceChannel = new DeviceChannel()
					{
						Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
						Index = _current.Index,
						ParentId = _resource.Id,
                        SourceGuid = Guid.NewGuid()
                    };
				_current.DeviceChannel = deviceChannel;
			}
			else
			{
				// Restores the saved channel for this index, or empties the row if none was saved.
				_current.DeviceChannel = _channels.SingleOrDefault(x => x.Index == _current.Index);
			}
			UpdateState();
		}

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			_channels = _resource.IsNew() ? new List<DeviceChannel>() : Globals.CurrentSession.DataReader
				.GetCachedData<DeviceChannel>()
				.Values
				.Where(x => x.ParentId == _resource.Id)
				.OrderBy(x => x.Index)
				.ToList();

			// The row count is the larger of the model's channel count and the highest saved index
			// plus one. Example: a 4-channel model with saved channels at indexes 0 and 5 gives 6
			// rows, and rows 1 to 4 are empty.
			int chCount = Math.Max(_detailsViewModel.DeviceModel != null ? _detailsViewModel.DeviceModel.ChannelCount : 0,
				_channels.Any() ? _channels.Max(x => x.Index) + 1 : 0);

			using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items))
			{
				Items.Clear();

				for (int i = 0; i < chCount; i++)
				{
					var ch = _channels.SingleOrDefault(x => x.Index == i);
					// Rows get Clone() results rather than the objects in _channels, which stay
					// the baseline for comparison.
					Items.Add(new DeviceChannelsListItem()
						{
							DeviceChannel = ch != null ? (DeviceChannel)ch.Clone() : null,
							Index = i,
							Title = CsObjectHelpers.ComposeDeviceChannelTitle(_detailsViewModel.DeviceModel != null ? _detailsViewModel.DeviceModel.Title : string.Empty, _detailsViewModel.Title, i + 1, chCount > 1)
						});
				}
			}

			ResetChanges();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			// Saved channels that are on no row are sent with ParentId set to 0.
			foreach (DeviceChannel ch in _channels.Except(Items
				.Select(x => x.DeviceChannel)
				.Where(x => x != null), new ResourceEqualityComparer())
				.Cast<DeviceChannel>())
			{
				ch.ParentId = 0;
				request.UpdateRequestObjects.Add(ch.ToUpdateRequestObject());
			}

			// Every filled row is sent with its row index, this device as parent and the row's
			// title, so titles rewritten by the details page are saved too.
			foreach (var chItem in Items.Where(x => x.DeviceChannel != null))
			{
				DeviceChannel ch = chItem.DeviceChannel;
				ch.Index = chItem.Index;
				ch.ParentId = _resource.Id;
				ch.Title = chItem.Title;

				request.UpdateRequestObjects.Add(ch.ToUpdateRequestObject());
			}
		}

		public override void Initialize()
		{
			// Must run before Load and before the commands, since they all read _detailsViewModel.
			// The Details page's view model is cast to DeviceDetailViewModel.
			_detailsViewModel = (DeviceDetailViewModel)ParentViewModel.PageViewModelInfos[PageViewType.Details].ViewModel;
			_detailsViewModel.PropertyChanged += detailsViewModel_PropertyChanged;
		}
		private void detailsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var deviceViewModel = (DeviceDetailViewModel)sender;

			// Only a non-null model resizes the rows: extra rows are dropped from the end, and
			// each missing row gets a new channel.
			if (deviceViewModel.DeviceModel != null && e.PropertyName == ReflectionHelpers.GetPropertyName<DeviceDetailViewModel, DeviceModel>(x => x.DeviceModel))
			{
				using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items))
				{
					while (Items.Count > deviceViewModel.DeviceModel.ChannelCount)
					{
						Items.RemoveAt(Items.Count - 1);
					}

					while (Items.Count < deviceViewModel.DeviceModel.ChannelCount)
					{
						DeviceChannel deviceChannel = new DeviceChannel()
						{
							Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
							Index = Items.Count,
							ParentId = _resource.Id,
                            SourceGuid = Guid.NewGuid()
                        };
						// Index and Title read Items.Count before Add runs. Example: with 2 rows
						// and a 4-channel model, the new rows get indexes 2 and 3 and titles
						// numbered 3 and 4.
						Items.Add(new DeviceChannelsListItem()
							{
								DeviceChannel = deviceChannel, 
								Index = Items.Count,
                                Title = CsObjectHelpers.ComposeDeviceChannelTitle(deviceViewModel.DeviceModel.Title, deviceViewModel.Title, Items.Count + 1, deviceViewModel.DeviceModel.ChannelCount > 1)
							});
					}
				}
			}

			// A change of the device name or model renames every row.
			if (deviceViewModel.DeviceModel != null && new[] { ReflectionHelpers.GetPropertyName<DeviceDetailViewModel, string>(x => x.Title), ReflectionHelpers.GetPropertyName<DeviceDetailViewModel, DeviceModel>(x => x.DeviceModel) }.Contains(e.PropertyName))
			{
				using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items))
				{
					for (int i = 0; i < Items.Count; i++)
					{
						// Titles use 1-based numbers (i + 1), as Load does.
						Items[i].Title = CsObjectHelpers.ComposeDeviceChannelTitle(deviceViewModel.DeviceModel.Title, deviceViewModel.Title, i + 1, deviceViewModel.DeviceModel.ChannelCount > 1);
					}
				}
			}
		}

		private bool GetIsChanged()
		{
			List<DeviceChannel> collection = Items.Select(x => x.DeviceChannel).Where(x => x != null).ToList();
			IList<DeviceChannel> addedItems, updatedItems, removedItems, notModifiedItems;
			// The page counts as changed when Compare returns false for the saved channels against
			// the channels now on rows. ResourceEqualityComparer matches the channels and
			// ChannelUpdateComparer checks them for updates; empty rows are left out.
			return !_channels.Compare(collection, new ResourceEqualityComparer(), new ChannelUpdateComparer(), out addedItems, out updatedItems, out removedItems, out notModifiedItems);
		}

		protected virtual void OnCurrentChanged()
		{
			// Copying the handler first keeps an unsubscribe between the null check and the call
			// from causing a null call.
			EventHandler handler = CurrentChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		protected virtual void OnSelectedItemsChanged()
		{
			EventHandler handler = SelectedItemsChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Exposes the base class IsValid through the page interface.
		/// </summary>
		bool IGarvanexPageViewModel.IsValid { get { return IsValid; } }
	}
}
