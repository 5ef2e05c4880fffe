/*
 * Coordinates the table and editor on the wizard's user group page. Table selection decides which
 * item the editor shows. Saving a new item adds it to the wizard's data set and selects it, while
 * saving an existing item refreshes its row. Cancelling restores the previous selection. The
 * editor opens on an unsaved item with a fresh id, so the page is ready to create a group straight
 * away.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
	using System;
	using System.Linq;
	using CentralServer;
	using Garvanex.Data.Local;
	using Infrastructure.Bindings;
	using Infrastructure.Bindings.Commands;
	using Properties;
	using Garvanex.Views;


	[View( typeof(UserGroupDetailPageView) )]
	public class UserGroupDetailPageViewModel : PageViewModel
	{
		public UserGroupDetailPageViewModel( UserGroupWizardViewModel parent )
		{
			Parent = parent;
			EditorViewModel = new UserGroupEditorViewModel();
			TableViewModel = new UserGroupTableViewModel( parent.UserGroups );
			TableViewModel.SelectedItemsChanged += TableViewModelSelectedItemsChanged;

			EditorViewModel.Cancelled += EditorViewModel_Cancelled;
			EditorViewModel.Saved += EditorViewModel_Saved;
			EditorViewModel.NewItem += EditorViewModel_NewItem;

			RegisterCommand( CreateCommand = new HardCommand( ExecuteCreateCommnd, CanExecuteCreateCommnd ) );

			// The first item is created here and not in the data set; it is added only when the
			// editor saves it.
			EditorViewModel.TableItem = CreateNewItem();
		}


		public UserGroupWizardViewModel

		Parent
		{
			get; private set;
		}


		public UserGroupEditorViewModel EditorViewModel
		{
			get; private set;
		}


		public UserGroupTableViewModel TableViewModel
		{
			get; private set;
		}


		public ICommand CreateCommand
		{
			get; private set;
		}


		/// <summary>
		/// The editor asks for a fresh unsaved item through this event, and every request gets a
		/// new id from CreateNewItem.
		/// </summary>
		private void EditorViewModel_NewItem( object sender, UserGroupEditorViewModel.EditItemEventArgs e )
		{
			e.Item = CreateNewItem();
		}


		private void EditorViewModel_Saved( object sender, UserGroupEditorViewModel.EditItemEventArgs e )
		{
			// IsNew is cleared before the add, so a second save of the same item takes the refresh
			// branch and does not add it again.
			if(e.Item.IsNew)
			{
				e.Item.IsNew = false;
				Parent.DataSet.UserGroups.Add( e.Item );
				TableViewModel.Current = e.Item;
				TableViewModel.SetSelectedItems( TableViewModel.Current == null ? null : new[] { TableViewModel.Current } );
			}
			else
			{
				// An edited item is already in the list, so only its row at the current index is
				// refreshed.
				TableViewModel.ItemsSource.ResetItem( TableViewModel.ItemsSource.IndexOf( e.Item ) );
			}

			// The editor is reloaded from the selection, which for a new item is the item just
			// saved.
			EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
		}


		private void EditorViewModel_Cancelled( object sender, UserGroupEditorViewModel.EditItemEventArgs e )
		{
			// Reselecting Current throws away the editor's half-finished choice and shows the last
			// committed row again.
			TableViewModel.SetSelectedItems( TableViewModel.Current == null ? null : new[] { TableViewModel.Current } );
			EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
		}


		private void TableViewModelSelectedItemsChanged( object sender, EventArgs e )
		{
			EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
		}


		private bool CanExecuteCreateCommnd()
		{
			return true;
		}


		/// <summary>
		/// Create only clears the table selection; it does not give the editor an item itself.
		/// </summary>
		private void ExecuteCreateCommnd()
		{
			TableViewModel.SetSelectedItems( null );
		}


		private UserGroupTableItem CreateNewItem()
		{
			// Ids come from the session's object factory, so they are not reused by other objects
			// made in the same session.
			var entity = new UserGroup {
				Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
				Title = Resources.UserGroupDetailPageViewModel_CreateNewItem_Title,
			};

			var item = new UserGroupTableItem( entity ) { IsNew = true };

			return item;
		}
	}
}
