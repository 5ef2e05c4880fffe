/*
 * Edits one recording schedule: its title plus a grid of schedule items, each wrapped in a
 * RecordingScheduleGridItemViewModel. Load copies the title and the server's items into both
 * _originalItems and the bound _items list. The add, edit and remove commands then change _items,
 * either through a modal OK/Cancel item dialog or from the current grid selection. Save writes the
 * title back and passes both lists to the update request, so _originalItems must stay as loaded
 * for changes to be derived. The recording profile lookup is rebuilt from the session's resource
 * data at construction and after each accepted dialog.
 */
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views;
using CentralServer;
using Garvanex.Shell.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class RecordingScheduleDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly UiBindingList<RecordingScheduleGridItemViewModel> _items;
        private readonly List<RecordingScheduleGridItemViewModel> _originalItems;
        private readonly UiBindingList<ILookupEntry> _recordingProfiles;
        private readonly List<int> _selectedIndexes;
        private ICSObject _resource;
        private string _title;

        public RecordingScheduleDetailViewModel()
        {
            _items = new UiBindingList<RecordingScheduleGridItemViewModel>();
            _originalItems = new List<RecordingScheduleGridItemViewModel>();
            _recordingProfiles = new UiBindingList<ILookupEntry>();
            _selectedIndexes = new List<int>();

            // The page counts as changed whenever the current items differ from the set captured
            // at Load, so adding and then removing the same new row leaves it unchanged.
            RegisterGetIsChangedDelegate(() => !CollectionHelpers.Compare(_originalItems, _items));
            // A null, empty or whitespace-only title fails validation and shows the resource error
            // text.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Properties.Resources.RecordingScheduleDetailViewModel_TitleField_Error);

            var addCommand = new HardCommand(ExecuteAddNewItemCommand);
            AddItemCommand = addCommand;
            RegisterCommand(addCommand);

            // Edit is enabled only for exactly one selected row, while remove is enabled for any
            // non-empty selection; both are re-evaluated when SelectedIndexes is set.
            var editCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
            EditItemCommand = editCommand;
            RegisterCommand(editCommand);

            var removeCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
            RemoveItemCommand = removeCommand;
            RegisterCommand(removeCommand);

            UpdateRecordingProfiles();
        }

        public ICommand AddItemCommand { get; private set; }

        public ICommand EditItemCommand { get; private set; }

        public ICommand RemoveItemCommand { get; private set; }

        public IList<ILookupEntry> RecordingProfiles
        {
            get { return _recordingProfiles; }
        }

        [UsedImplicitly]
        public IList<int> SelectedIndexes
        {
            get { return _selectedIndexes; }
            set
            {
                // The view's indexes are copied into the owned list rather than keeping the given
                // list, and NotifyCommands then refreshes edit and remove enablement.
                _selectedIndexes.Clear();
                _selectedIndexes.AddRange(value);
                NotifyCommands();
            }
        }

        public IList<RecordingScheduleGridItemViewModel> Items
        {
            get { return _items; }
        }

        public string Title
        {
            get { return _title; }
            [UsedImplicitly] set { SetProperty2(ref _title, value, "Title"); }
        }

        private void UpdateRecordingProfiles()
        {
            // Every cached resource of type RecordingProfile becomes an id/title entry, and Reset
            // replaces the whole lookup with them.
            var existingProfiles = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => x.Type == ResourceType.RecordingProfile).ToList();
            _recordingProfiles.Reset(existingProfiles.Select(x => new LookupEntry<int>(x.Id, x.Title)));
        }

        private bool CanExecuteRemoveSelectedItemsCommand()
        {
            return _selectedIndexes.Any();
        }

        private void ExecuteRemoveSelectedItemsCommand()
        {
            // Rows are resolved from indexes before any removal, because removing first would
            // shift later indexes; with rows 1 and 3 selected, removing row 1 first would make
            // index 3 point at the former row 4.
            var selectedItems = _selectedIndexes.Select(x => _items[x]).ToList();
            // List-changed notifications are held while the loop runs, and UpdateState afterwards
            // re-evaluates the page state.
            using (_items.SuspendListChangedEvents())
            {
                foreach (var item in selectedItems)
                    _items.Remove(item);
            }
            UpdateState();
        }

        private bool CanExecuteEditSelectedItemCommand()
        {
            return _selectedIndexes.Count == 1;
        }

        private void ExecuteEditSelectedItemCommand()
        {
            // We know the selection count is only one from a can execute previously so we select the first
            var itemViewModel = _selectedIndexes.Select(x => _items[x]).Single();

            // The dialog view model wraps the same RecordingScheduleItem instance the row wraps,
            // so accepted edits show through the row's Day, Time and ProfileId.
            var recordingScheduleItemViewModel = new RecordingScheduleItemViewModel(itemViewModel.RecordingScheduleItem);
            var recordingScheduleItemView = new RecordingScheduleItemView(recordingScheduleItemViewModel);
            var viewWrapper = new ViewWrapper
            {
                View = recordingScheduleItemView,
                ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancel,
                Caption = Properties.Resources.RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption
            };

            if ((bool) DialogUtils.ShowDialogView(viewWrapper))
            {
                // Since the profile can actually be edited we always need to update
                UpdateRecordingProfiles();

                // The row refreshes its tracked values first, then the page state is updated,
                // which also resets the grid bindings in OnStateChanged.
                itemViewModel.UpdateState();
                UpdateState();
            }
        }

        private void ExecuteAddNewItemCommand()
        {
            // The new item takes a fresh id from the session's object factory and belongs to the
            // loaded resource, so Load must have run before this command.
            var recordingScheduleItem = new RecordingScheduleItem
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                ResourceId = _resource.Id
            };
            var recordingScheduleItemViewModel = new RecordingScheduleItemViewModel(recordingScheduleItem);
            var recordingScheduleItemView = new RecordingScheduleItemView(recordingScheduleItemViewModel);
            var viewWrapper = new ViewWrapper
            {
                View = recordingScheduleItemView,
                ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancel,
                Caption = Properties.Resources.RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption
            };
            if ((bool) DialogUtils.ShowDialogView(viewWrapper))
            {
                // Since the profile can actually be edited we always need to update
                UpdateRecordingProfiles();

                // The row is added only on OK; on Cancel the new item is dropped without reaching
                // _items.
                _items.Add(new RecordingScheduleGridItemViewModel(recordingScheduleItem));
                UpdateState();
            }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var recordingSchedule = (CentralServer.RecordingSchedule) _resource;
            // The title is assigned to the field directly, bypassing the Title setter, and change
            // tracking for it is registered only afterwards.
            _title = recordingSchedule.Title;

            if (response != null)
            {
                // Both lists start with the same row instances; with a null response both stay
                // empty and the grid shows no items.
                _originalItems.AddRange(response.GetCsObjects<RecordingScheduleItem>().Select(x => new RecordingScheduleGridItemViewModel(x)));
                _items.Reset(_originalItems);
            }

            TrackChanges(() => _title);
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var recordingSchedule = (CentralServer.RecordingSchedule) resource;
            recordingSchedule.Title = _title;

            // The loaded and current rows are compared through their underlying
            // RecordingScheduleItem objects to build the update objects.
            request.CreateUpdateRequestObjects(_originalItems, _items, x => x.RecordingScheduleItem, x => x.RecordingScheduleItem);
        }

        protected override void OnStateChanged()
        {
            base.OnStateChanged();

            // Resetting bindings on every state change makes the grid re-read the rows' computed
            // Day, Time and ProfileId values.
            _items.ResetBindings();
        }

        /// <summary>
        /// The explicit interface property exposes the base class IsValid, which includes the title
        /// rule.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}
