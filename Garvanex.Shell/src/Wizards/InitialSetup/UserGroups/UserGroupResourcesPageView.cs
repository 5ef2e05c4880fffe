/*
 * Shows the wizard's user group resources page: a captioned list of user groups, a splitter and a
 * permissions view that separates selected from available resources. Binding hands each child view
 * its view model. Header search text filters only the permissions view, not the group list, and
 * unbinding detaches that handler again.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
	using System.ComponentModel;
	using Controls.Controls;
	using Controls.UserControls;
	using DetailViews.Shared.Permissions;
	using Infrastructure.Bindings;


	public class UserGroupResourcesPageView : GarvanexXtraView
	{
		private IContainer components;

		private ListView _listView;
		private GarvanexSplitterControl garvanexSplitterControl1;
		private PermissionsView _resourcesView;
		private GarvanexViewHeaderControl _header;


		public UserGroupResourcesPageView()
		{
			InitializeComponent();
		}


		/// <summary>
		/// This is a direct cast to the resources page view model, so binding any other type
		/// throws.
		/// </summary>
		public UserGroupResourcesPageViewModel PagePageViewModel
		{
			get { return (UserGroupResourcesPageViewModel) ViewModel; }
		}


		protected override void BindViewModel()
		{
			_listView.ViewModel = PagePageViewModel.ListViewModel;
			_resourcesView.ViewModel = PagePageViewModel.ResourcesViewModel;

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
		}


		private void SearchControl_SearchTextChanged( object sender, SearchTextChangedEventArgs e )
		{
			// The search string goes to the permissions view alone; the user group list stays
			// unfiltered.
			_resourcesView.Search( e.SearchString );
		}


		protected override void UnbindViewModel()
		{
			// Clearing both child view models together with the handler leaves no link to the old
			// page view model.
			_listView.ViewModel = null;
			_resourcesView.ViewModel = null;
			_header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

			ControlBindings.Clear();
		}


		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof(UserGroupResourcesPageView) );
			this._listView = new ListView();
			this.garvanexSplitterControl1 = new GarvanexSplitterControl();
			this._resourcesView = new PermissionsView();
			this._header = new GarvanexViewHeaderControl();
			this.SuspendLayout();
			// 
			// _listView
			// 
			this._listView.Caption = "User groups";
			resources.ApplyResources( this._listView, "_listView" );
			this._listView.Name = "_listView";
			// 
			// garvanexSplitterControl1
			// 
			resources.ApplyResources( this.garvanexSplitterControl1, "garvanexSplitterControl1" );
			this.garvanexSplitterControl1.Name = "garvanexSplitterControl1";
			this.garvanexSplitterControl1.TabStop = false;
			// 
			// _resourcesView
			// 
			resources.ApplyResources( this._resourcesView, "_resourcesView" );
			this._resourcesView.LeftHeadingText = "Selected resources";
			this._resourcesView.Name = "_resourcesView";
			this._resourcesView.RightHeadingText = "Available resources";
			// 
			// _header
			// 
			resources.ApplyResources( this._header, "_header" );
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// UserGroupResourcesPageView
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this._resourcesView );
			this.Controls.Add( this.garvanexSplitterControl1 );
			this.Controls.Add( this._listView );
			this.Controls.Add( this._header );
			this.Name = "UserGroupResourcesPageView";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
