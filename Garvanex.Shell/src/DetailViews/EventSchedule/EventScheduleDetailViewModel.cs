namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Windows.Forms;
	using CentralServer;
	using Garvanex.Data;
	using Garvanex.Infrastructure.Annotations;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Helpers;
	using Garvanex.Views;
	using Properties;

	/// <summary>
	/// Represents the EventSchedule detail view model.
	/// </summary>
	public class EventScheduleDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		#region Private fields

		/// <summary>
		/// The items.
		/// </summary>
		private readonly UiBindingList<EventScheduleGridItemViewModel> _items = new UiBindingList<EventScheduleGridItemViewModel>();

		/// <summary>
		/// Holds the original items.
		/// </summary>
		private readonly List<EventScheduleGridItemViewModel> _originalItems = new List<EventScheduleGridItemViewModel>();

		/// <summary>
		/// Holds the selected indexes.
		/// </summary>
		private readonly List<int> _selectedIndexes = new List<int>();

		/// <summary>
		/// The resource.
		/// </summary>
		private ICSObject _resource;

		/// <summary>
		/// The title.
		/// </summary>
		private string _title;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EventScheduleDetailViewModel"/> class.
		/// </summary>
		public EventScheduleDetailViewModel()
		{
			// Unsaved changes in the ranges are found by comparing the current list against the
			// snapshot taken in Load, so both lists must hold the same item instances for unedited
			// rows.
			RegisterGetIsChangedDelegate(() => !CollectionHelpers.Compare(_originalItems, _items));

			// Saving is blocked while the title is empty or only whitespace.
			AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => Resources.EventScheduleDetailViewModel_TitleField_Error);

			AddItemCommand = new HardCommand(ExecuteAddNewItemCommand);
			RegisterCommand(AddItemCommand);

			// Editing needs exactly one selected row, because the dialog works on a single range.
			EditItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
			RegisterCommand(EditItemCommand);

			RemoveItemCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
			RegisterCommand(RemoveItemCommand);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the add item command.
		/// </summary>
		public ICommand AddItemCommand
		{
			get; private set;
		}

		/// <summary>
		/// Gets the edit item command.
		/// </summary>
		public ICommand EditItemCommand { get; private set; }

		/// <summary>
		/// Gets the remove item command.
		/// </summary>
		public ICommand RemoveItemCommand { get; private set; }

		[UsedImplicitly]
		public IList<int> SelectedIndexes
		{
			get
			{
				return _selectedIndexes;
			}
			set
			{
				// The selection is copied into the existing list rather than replaced, so the
				// command checks always see the same instance; the commands are then told to
				// re-check whether they can run.
				_selectedIndexes.Clear();
				_selectedIndexes.AddRange(value);

				NotifyCommands();
			}
		}

		/// <summary>
		/// Gets the event schedule items.
		/// </summary>
		public IList<EventScheduleGridItemViewModel> EventScheduleItems
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title
		{
			get
			{
				return _title;
			}
			[UsedImplicitly]
			set
			{
				SetProperty2(ref _title, value, "Title");
			}
		}
		#endregion

		#region ICSObjectPageViewModel Members

		/// <summary>
		/// Loads the specified schedule.
		/// </summary>
		/// <param name="resource">
		/// The schedule.
		/// </param>
		/// <param name="response">
		/// The event schedule items.
		/// </param>
		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;

			// The cast throws if the resource is not an event schedule.
			var resourceSchedule = (EventSchedule)_resource;

			// The field is set directly so that loading raises no change notification and does not
			// count as an edit.
			_title = resourceSchedule.Title;

			if (response != null)
			{
				// The grid starts with the same instances as the snapshot, so an untouched list
				// compares as unchanged.
				_originalItems.AddRange(response.GetCsObjects<EventScheduleItem>().Select(x => new EventScheduleGridItemViewModel(x)));
				_items.Reset(_originalItems);
			}

			// Tracking begins only after the loaded title is in place, so the loaded value is the
			// baseline.
			TrackChanges(() => _title);

			UpdateState();
		}

		/// <summary>
		/// Saves the specified resource.
		/// </summary>
		/// <param name="resource">
		/// The resource.
		/// </param>
		/// <param name="request">
		/// The update request.
		/// </param>
		public void Save(ICSObject resource, UpdateRequest request)
		{
			var resourceSchedule = (EventSchedule)resource;

			resourceSchedule.Title = _title;

			// Added, removed and changed ranges are worked out by comparing the snapshot with the
			// current list, keyed on the underlying server items.
			request.CreateUpdateRequestObjects(_originalItems, _items, x => x.EventScheduleItem, x => x.EventScheduleItem);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Determines whether [can execute remove selected items command].
		/// </summary>
		/// <returns>
		/// true if [can execute remove selected items command]; otherwise, false.
		/// </returns>
		private bool CanExecuteRemoveSelectedItemsCommand()
		{
			return _selectedIndexes.Any();
		}

		/// <summary>
		/// Executes remove selected items command.
		/// </summary>
		private void ExecuteRemoveSelectedItemsCommand()
		{
			// Items are resolved before any removal, because removing shifts the indexes; for
			// example, with rows 1 and 3 selected, removing row 1 first would make index 3 point
			// at a different item.
			var selectedItems = _selectedIndexes.Select(x => _items[x]).ToList();

			// List change events are held back during the loop so the grid refreshes once instead
			// of once per removed row.
			using (_items.SuspendListChangedEvents())
			{
				foreach (var item in selectedItems)
				{
					_items.Remove(item);
				}
			}

			UpdateState();
		}

		/// <summary>
		/// Determines whether [can execute edit selected item command].
		/// </summary>
		/// <returns>
		/// true if [can execute edit selected item command]; otherwise, false.
		/// </returns>
		private bool CanExecuteEditSelectedItemCommand()
		{
			return _selectedIndexes.Count == 1;
		}

		/// <summary>
		/// Executes edit selected item command.
		/// </summary>
		private void ExecuteEditSelectedItemCommand()
		{
			var editedItem = _selectedIndexes.Select(x => _items[x]).Single();
			var scheduleItemViewModel = new EventScheduleItemViewModel();
			// The dialog edits the underlying server item directly, so the grid row only needs its
			// state refreshed after the dialog is confirmed.
			scheduleItemViewModel.Load(editedItem.EventScheduleItem);

			var viewWrapper = new ViewWrapper
				{
					View = new EventScheduleItemView(scheduleItemViewModel),
					Caption = Resources.EventScheduleDetailViewModel_View_Caption,
					ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Favorite
				};

			if (DialogUtils.ShowDialogView(viewWrapper))
			{
				editedItem.UpdateState();
				UpdateState();
			}
		}

		/// <summary>
		/// Executes add new item command.
		/// </summary>
		private void ExecuteAddNewItemCommand()
		{
			// The new range gets its id from the session and is tied to this schedule before it is
			// edited.
			var eventScheduleItem = new EventScheduleItem { Id = Globals.CurrentSession.ObjectFactory.GetNextId(), ResourceId = _resource.Id };
			var scheduleItemViewModel = new EventScheduleItemViewModel();
			scheduleItemViewModel.Load(eventScheduleItem);

			var viewWrapper = new ViewWrapper
			{
				View = new EventScheduleItemView(scheduleItemViewModel),
				Caption = Resources.EventScheduleDetailViewModel_View_Caption,
				ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Favorite
			};

			if (DialogUtils.ShowDialogView(viewWrapper))
			{
				// The row is added only when the dialog is confirmed; a cancelled dialog leaves
				// the list unchanged.
				_items.Add(new EventScheduleGridItemViewModel(eventScheduleItem));
				UpdateState();
			}
		}
		#endregion

		protected override void OnStateChanged()
		{
			base.OnStateChanged();

			// Derived day and time columns are read from the server items, so the grid is rebound
			// to show their current values.
			_items.ResetBindings();
		}

		bool IGarvanexPageViewModel.IsValid
		{
			get
			{
				return IsValid;
			}
		}
	}
}
