/*
 * Edits the list of weekly times of a scheduled event. Load decodes the event's stored data into a
 * snapshot list and a working list of clones. The add, edit and remove commands change the working
 * list through dialogs and selection indexes, and change detection compares the two lists. Save
 * writes the working list's seconds-since-week-start values back into the decoded data and encodes
 * it onto the event, so Load must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Data;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public class ScheduledEventDetailViewModel : EventDetailViewModel
	{
		public ScheduledEventDetailViewModel()
			: base(EventTypes.ScheduledId, Garvanex.Infrastructure.Validation.UseOption.Enabled)
		{

			AddItemCommand = new HardCommand(ExecuteAddNewItemCommand);
			RegisterCommand(AddItemCommand);

			// Edit needs exactly one selected row; remove needs at least one.
			EditItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
			RegisterCommand(EditItemCommand);

			RemoveItemCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
			RegisterCommand(RemoveItemCommand);

			// The view model counts as changed whenever the working list no longer matches the
			// snapshot taken in Load.
			RegisterGetIsChangedDelegate(() => !CollectionHelpers.Compare(_originalItems, _items));
		}

		public ICommand AddItemCommand { get; private set; }
		public ICommand EditItemCommand { get; private set; }
		public ICommand RemoveItemCommand { get; private set; }

		[UsedImplicitly]
		public IList<int> SelectedIndexes
		{
			get { return _selectedIndexes; }
			set
			{
				// Indexes are copied into the owned list, and then the commands re-evaluate
				// whether they are enabled; a null value throws after the list has already been
				// cleared.
				_selectedIndexes.Clear();
				_selectedIndexes.AddRange(value);
				NotifyCommands();
			}
		}

		public IList<ScheduledEventItem> Items
		{
			get { return _items; }
		}

		private bool CanExecuteRemoveSelectedItemsCommand()
		{
			return _selectedIndexes.Any();
		}

		private void ExecuteRemoveSelectedItemsCommand()
		{
			// Items are resolved before any removal because removing shifts indexes: with three
			// items and selection [0, 2], removing item 0 first would leave index 2 out of range.
			var selectedItems = _selectedIndexes.Select(x => _items[x]).ToList();
			using (_items.SuspendListChangedEvents(true))
			{
				foreach (var item in selectedItems)
				{
					_items.Remove(item);
				}
			}

			UpdateState();
		}

		private bool CanExecuteEditSelectedItemCommand()
		{
			return _selectedIndexes.Count == 1;
		}

		private void ExecuteEditSelectedItemCommand()
		{
			// Single throws unless exactly one index is selected, which the can-execute check
			// enforces.
			var selectedItem = _selectedIndexes.Select(x => _items[x]).Single();
			var viewModel = new ScheduledEventItemViewModel(selectedItem);

			var viewWrapper = new ViewWrapper
			{
				View = new ScheduledEventItemView(viewModel),
				ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancel,
				Caption = Resources.ScheduledEventItemViewModel_Caption
			};

			if (DialogUtils.ShowDialogView(viewWrapper))
			{
				selectedItem.UpdateState();
				UpdateState();
			}
		}

		private void ExecuteAddNewItemCommand()
		{
			// The new item joins the list only if the dialog is confirmed; on cancel it is
			// discarded.
			var newItem = new ScheduledEventItem(0, true);
			var viewModel = new ScheduledEventItemViewModel(newItem);

			var viewWrapper = new ViewWrapper
			{
				View = new ScheduledEventItemView(viewModel),
				ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancel,
				Caption = Resources.ScheduledEventItemViewModel_Caption
			};

			if (DialogUtils.ShowDialogView(viewWrapper))
			{
				newItem.IsNew = false;
				_items.Add(newItem);
				UpdateState();
			}
		}

		private readonly UiBindingList<ScheduledEventItem> _items = new UiBindingList<ScheduledEventItem>();
		private readonly List<ScheduledEventItem> _originalItems = new List<ScheduledEventItem>();
		private readonly List<int> _selectedIndexes = new List<int>();

		private CentralServer.ScheduledEventData _data;

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var @event = (CentralServer.Event)resource;
			// An existing event of another type is ignored, leaving the current lists untouched.
			if (!resource.IsNew() && @event.EventType != _eventType)
			{
				return;
			}

			_originalItems.Clear();
			_items.Clear();

			base.Load(resource, response);

			// New events of another type start from empty data instead of decoding parameters.
			_data = @event.EventType == _eventType
						? ParameterHelper.DecodeAsScheduledEventData(@event)
						: new CentralServer.ScheduledEventData();

			if (_data.Times != null)
			{
				_originalItems.AddRange(_data.Times.Select(x => new ScheduledEventItem(x, false)));
			}

			// Clones keep edits to working items from altering the snapshot used for change
			// detection.
			_items.AddRange(_originalItems.Select(x => x.Clone()));

			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var @event = (CentralServer.Event) resource;
			// Only the times are replaced, in current list order; other fields of _data keep their
			// loaded values.
			var times = _items.Select(x => x.SecondsSinceWeekStart).ToList();

			_data.Times = times;

			ParameterHelper.Encode(_data, @event);
		}

		protected override string GenerateTitle()
		{
			// A missing source, or one with Id 0, yields an empty title part.
			var title = Source != null && Source.Id != 0 ? Source.Title : string.Empty;
			var eventTypes = Garvanex.Data.Localization.Utils.GetDisplayName(_eventType);

			return string.Format(Resources.ScheduledEventDetailViewModel_GenerateTitle_Format, title, eventTypes);
		}
	}

}
