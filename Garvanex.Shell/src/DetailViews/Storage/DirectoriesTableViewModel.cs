/*
 * Backs the editable table of recording-storage directories. Load rebuilds Items from a
 * RecordingStorageConfig and merges in disk information fetched through the connection. Three
 * commands reorder the current row or ask for its deletion, and their checks read the row held in
 * Current. Selection, current row and deletion are reported through events rather than by changing
 * the list here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class DirectoriesTableViewModel : CommandViewModel, ISearchable, ISelectItems, ICurrent, IDeleteItems
    {
        /// <summary>
        /// Row order in this list is the order shown; Load numbers Priority from each row's
        /// position when it is added, and moves do not renumber it.
        /// </summary>
        private readonly UiBindingList<DirectoriesTableItem> _items = new UiBindingList<DirectoriesTableItem>();

        public BindingList<DirectoriesTableItem> Items
        {
            get { return _items; }
        }

        public DirectoriesPageViewModel Parent { get; private set; }

        public DirectoriesTableViewModel(DirectoriesPageViewModel parent)
        {
            Parent = parent;
            var deleteCommand = new HardCommand(ExecuteDeleteCommnd, CanExecuteDeleteCommnd);
            DeleteCommand = deleteCommand;
            RegisterCommand(deleteCommand);
            var moveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
            MoveUpCommand = moveUpCommand;
            RegisterCommand(moveUpCommand);
            var moveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
            MoveDownCommand = moveDownCommand;
            RegisterCommand(moveDownCommand);

            // Both parent and parent.Parent must be non-null here, or construction throws
            // NullReferenceException.
            Parent.Parent.StoragesChanged += Parent_StoragesChanged;
        }

        private void Parent_StoragesChanged(object sender, EventArgs e)
        {
            Items.ResetBindings();
        }

        /// <summary>
        /// Rebuilds Items from scratch: configured directories first, in config order, then one
        /// extra row for each disk whose path root matches no existing row.
        /// </summary>
        public void Load(GarvanexConnection connection, RecordingStorageConfig config)
        {
            using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true))
            {
                Items.Clear();

                foreach (var directory in config.Directories)
                {
                    // Count is read before Add, so the first directory gets Priority 1 and the
                    // third gets 3.
                    var item = new DirectoriesTableItem(directory) { Priority = Items.Count + 1 };
                    Items.Add(item);
                }

                // When this returns null, only the configured directories are listed and no free
                // or total space is set.
                var diskInfos = connection.DataManager.Do(x => x.GetRecordingDiskInformation());
                if (diskInfos != null)
                {
                    using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true))
                    {
                        foreach (var diskInfo in diskInfos)
                        {
                            // Rows are matched to a disk by path root, so D:\Video\Cam1 matches a
                            // disk reported as D:\; the first matching row gets the sizes.
                            var item = Items.FirstOrDefault(x => Path.GetPathRoot(x.Path) == Path.GetPathRoot(diskInfo.Path));
                            if (item == null)
                            {
                                // A disk with no configured directory becomes a DisabledStorage
                                // row whose quota is 90% of its free space, truncated to whole MB:
                                // 1000 MB free gives QuotaSpace 900.
                                item = new DirectoriesTableItem(new RecordingStorageDirectory
                                {
                                    Path = diskInfo.Path,
                                    StorageId = SystemId.DisabledStorage,
                                    QuotaSpace = (int)(diskInfo.FreeSpaceMB * 0.9),
                                }) { Priority = Items.Count + 1 };
                                Items.Add(item);
                            }
                            // Sizes arrive in MB and are stored in bytes, 1048576 per MB, so 1000
                            // MB becomes 1,048,576,000.
                            item.FreeSpace = diskInfo.FreeSpaceMB * 1048576L;
                            item.TotalSpace = diskInfo.TotalSpaceMB * 1048576L;
                        }
                    }
                }
            }
        }

        public ICommand MoveUpCommand { get; private set; }
        public ICommand MoveDownCommand { get; private set; }

        private void ExecuteMoveUpCommand()
        {
            MoveItem(-1);
        }

        private bool CanExecuteMoveUpCommand()
        {
            return Current != null && Items.First() != Current;
        }

        private void ExecuteMoveDownCommand()
        {
            MoveItem(1);
        }

        /// <summary>
        /// Shifts the current row by delta; the can-execute checks keep index + delta inside the
        /// list. Rows A, B, C with B current and delta -1 give B, A, C, then rows 1 and 0 are reset
        /// so both swapped rows redraw.
        /// </summary>
        private void MoveItem(int delta)
        {
            int index = Items.IndexOf(_current);
            var item = Items[index];

            using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, false))
            {
                Items.RemoveAt(index);
                Items.Insert(index + delta, item);
            }

            Items.ResetItem(index);
            Items.ResetItem(index + delta);

            // The moved row may now be first or last, which changes what the move checks return.
            UpdateState();
        }

        private bool CanExecuteMoveDownCommand()
        {
            return _current != null && Items.Last() != _current;
        }

        private bool CanExecuteDeleteCommnd()
        {
            return _current != null && _current.IsNetwork;
        }

        private void ExecuteDeleteCommnd()
        {
            // The row is not removed here; Deleted subscribers receive a one-item list holding the
            // current row.
            OnDeleted(new DeleteEventArgs(new List<DirectoriesTableItem> { _current }));
        }

        public event EventHandler<DeleteEventArgs> Deleted;

        public ICommand DeleteCommand { get; private set; }

        public void Search(string criteria)
        {
        }

        public IEnumerable GetSelectedItems()
        {
            return _selectedItems ?? Enumerable.Empty<DirectoriesTableItem>();
        }

        public void SetSelectedItems(IEnumerable items)
        {
            _selectedItems = items;
            OnSelectedItemsChanged();
        }

        public event EventHandler SelectedItemsChanged;

        public DirectoriesTableItem Current
        {
            get { return _current; }
            // UpdateState and CurrentChanged run only when SetField reports a change, so assigning
            // the same row again does neither.
            set { if (PropertyChangedNotifier.SetField(ref _current, value)) { UpdateState(); OnCurrentChanged(); } }
        }

        object ICurrent.Current
        {
            get { return Current; }
            // The cast throws InvalidCastException for any non-null value that is not a
            // DirectoriesTableItem.
            set { Current = (DirectoriesTableItem)value; }
        }

        public event EventHandler CurrentChanged;

        protected virtual void OnCurrentChanged()
        {
            // Copying the handler first means an unsubscribe between the null check and the call
            // cannot cause a NullReferenceException; the other raisers do the same.
            var handler = CurrentChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnDeleted(DeleteEventArgs e)
        {
            var handler = Deleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnSelectedItemsChanged()
        {
            var handler = SelectedItemsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private IEnumerable _selectedItems;
        private DirectoriesTableItem _current;
    }
}
