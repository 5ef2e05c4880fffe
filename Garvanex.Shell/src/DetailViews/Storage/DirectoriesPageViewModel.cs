/*
 * Wires a directory list page together: a table view model holds the directory items and an editor
 * view model edits the item currently selected in the table. Selecting a row loads it into the
 * editor, cancelling reloads the current row, and saving inserts a new item just after the
 * selection. Each change to the table's list renumbers item priorities by position, and storage
 * changes in the parent reset items whose storage is no longer cached. Load fetches the default
 * path and the existing directories, and Save rebuilds the parent config's directory list from the
 * table.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	[View(typeof(DirectoriesPageView))]
	public class DirectoriesPageViewModel : PageViewModel
	{
		public DirectoriesPageViewModel( StorageViewModel parent )
		{
			Parent = parent;
			EditorViewModel = new DirectoryEditorViewModel( this );
			TableViewModel = new DirectoriesTableViewModel( this );
			TableViewModel.CurrentChanged += DirectoriesTableViewModelCurrentChanged;
			TableViewModel.Items.ListChanged += Items_ListChanged;
			EditorViewModel.Saved += DirectoryEditorViewModel_Saved;
			EditorViewModel.Cancelled += DirectoryEditorViewModel_Cancelled;
			Parent.StoragesChanged += ServerStorages_ListChanged;

			ICommand createCommand = CreateCommand = new HardCommand( ExecuteCreateCommnd, CanExecuteCreateCommnd );
			RegisterCommand( createCommand );
		}

		private void ServerStorages_ListChanged( object sender, EventArgs e )
		{
			foreach( var item in TableViewModel.Items )
			{
				// An item whose ServerStorageId matches no key in the cached ServerStorage data is
				// reset to 0.
				if( Globals.CurrentSession.DataReader.GetCachedData<global::CentralServer.ServerStorage>().All( x => x.Key != item.ServerStorageId ) )
					item.ServerStorageId = 0;
			}
		}

		public StorageViewModel Parent { get; private set; }

		private void Items_ListChanged( object sender, ListChangedEventArgs e )
		{
			// Priority follows list position, starting at 1: three items get 1, 2 and 3,
			// recomputed on every list change.
			int i = 1;
			foreach( var item in TableViewModel.Items )
				item.Priority = i++;
		}

		private void DirectoryEditorViewModel_Cancelled( object sender, DirectoryEditorViewModel.EditItemEventArgs e )
		{
			EditorViewModel.TableItem = TableViewModel.Current;
		}

		private void DirectoryEditorViewModel_Saved( object sender, DirectoryEditorViewModel.EditItemEventArgs e )
		{
			if( e.Item.IsNew )
			{
				// The new item goes right after the current row: with the current row at index 2
				// it is inserted at 3, and with no selection -1 becomes 0, so it goes first.
				int idx = TableViewModel.Current != null ? TableViewModel.Items.IndexOf( TableViewModel.Current ) : -1;
				TableViewModel.Items.Insert( ++idx, e.Item );
				e.Item.IsNew = false;
				TableViewModel.Current = e.Item;
			}

			// This runs for edited items as well as new ones, so bound views show the saved
			// values.
			TableViewModel.Items.ResetBindings();
		}

		private void DirectoriesTableViewModelCurrentChanged( object sender, EventArgs e )
		{
			EditorViewModel.TableItem = TableViewModel.Current;
		}

		public DirectoryEditorViewModel EditorViewModel { get; private set; }

		public DirectoriesTableViewModel TableViewModel { get; private set; }

		public string DefaultPath { get; set; }

		public ICommand CreateCommand { get; private set; }

		private bool CanExecuteCreateCommnd()
		{
			return true;
		}

		private void ExecuteCreateCommnd()
		{
			var editorViewmodel = EditorViewModel;
			// The item is only handed to the editor here; it reaches the table when the editor
			// raises Saved with IsNew still set.
			var item = new DirectoriesTableItem( new RecordingStorageDirectory
			                                     	{
			                                     		Path = Path.GetFullPath( @"\\Server\Share\" + DefaultPath ),
			                                     		StorageId = SystemId.DisabledStorage,
			                                     		QuotaSpace = 20 * 1024
			                                     	} ) 
			{
				IsNew = true,
				Priority = this.TableViewModel.Items.Count + 1,
			};

			editorViewmodel.TableItem = item;
		}

		public override void Load()
		{
			DefaultPath = Parent.Connection.DataManager.Do( x => x.GetDefaultRecordingPath() );

			TableViewModel.Load( Parent.Connection, Parent.RecordingStorageConfig );
		}

		public override void Save()
		{
			// Clearing first means the config receives only the filtered items, ordered by
			// Priority.
			Parent.RecordingStorageConfig.Directories.Clear();
			var urls = TableViewModel.Items.Where(x => x.IsNetwork || x.ServerStorageId >= 0)
				.OrderBy(x => x.Priority).Select(x => x.Directory);
			Parent.RecordingStorageConfig.Directories.AddRange(urls);
		}
	}
}
