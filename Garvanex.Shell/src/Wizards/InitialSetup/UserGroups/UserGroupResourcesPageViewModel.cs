/*
 * Links the wizard's user group list to a permissions editor over the wizard's data set, so that
 * the group chosen in the list is the one whose resources are edited.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
	using System;
	using Infrastructure.Bindings;
	using Garvanex.Views;


	[View( typeof(UserGroupResourcesPageView) )]
	public class UserGroupResourcesPageViewModel : PageViewModel
	{
		public UserGroupResourcesPageViewModel( UserGroupWizardViewModel parent )
		{
			ListViewModel = new ListViewModel<UserGroupTableItem>( parent.UserGroups );
			ResourcesViewModel = new UserGroupPermissionsViewModel( parent.DataSet );

			ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
		}


		public ListViewModel<UserGroupTableItem> ListViewModel
		{
			get; private set;
		}


		public UserGroupPermissionsViewModel ResourcesViewModel
		{
			get; private set;
		}


		private void ListViewModel_CurrentChanged( object sender, EventArgs e )
		{
			// When the list has no current item, the permissions view gets null instead of a stale
			// group.
			ResourcesViewModel.Current = ListViewModel.Current == null ? null : ListViewModel.Current.UserGroup;
		}
	}
}
