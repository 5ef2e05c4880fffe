/*
 * Hosts the user group detail page of the initial setup wizard: a header with a search box, the
 * group table, a splitter and the group editor. Binding gives each child view its view model from
 * the page view model and routes search text to the table. Unbinding reverses every step.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Controls.Controls;
	using Controls.UserControls;
	using Infrastructure.Bindings;
	using Infrastructure.Bindings.Commands;


	public class UserGroupDetailPageView : GarvanexXtraView
	{
		private IContainer components;

		private UserGroupEditorView _editorView;
		private GarvanexSplitterControl _splitter;
		private UserGroupTableView _tableView;
		private GarvanexViewHeaderControl _header;


		public UserGroupDetailPageView()
		{
			InitializeComponent();
		}


		/// <summary>
		/// This is a direct cast, so binding any other view model type throws here.
		/// </summary>
		public UserGroupDetailPageViewModel PageViewModel
		{
			get { return (UserGroupDetailPageViewModel) ViewModel; }
		}


		protected override void BindViewModel()
		{
			_tableView.ViewModel = PageViewModel.TableViewModel;
			_editorView.ViewModel = PageViewModel.EditorViewModel;

			// The table's create button runs the page's CreateCommand.
			ControlBindings.AddCommandBinding( _tableView.CreateButton, PageViewModel.CreateCommand, BindingOptions.Left, null );

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
		}


		private void SearchControl_SearchTextChanged( object sender, SearchTextChangedEventArgs e )
		{
			_tableView.UserGroupTableViewModel.Search( e.SearchString );
		}


		/// <summary>
		/// The handler is detached so that binding the view again does not run each search twice.
		/// </summary>
		protected override void UnbindViewModel()
		{
			_tableView.ViewModel = null;
			_editorView.ViewModel = null;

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
			ComponentResourceManager resources = new ComponentResourceManager( typeof(UserGroupDetailPageView) );
			this._splitter = new GarvanexSplitterControl();
			this._header = new GarvanexViewHeaderControl();
			this._tableView = new UserGroupTableView();
			this._editorView = new UserGroupEditorView();
			this.SuspendLayout();
			// 
			// _splitter
			// 
			resources.ApplyResources( this._splitter, "_splitter" );
			this._splitter.Name = "_splitter";
			this._splitter.TabStop = false;
			// 
			// _header
			// 
			resources.ApplyResources( this._header, "_header" );
			// 
			// _header.Panel
			// 
			resources.ApplyResources( this._header.ControlPanel, "_header.Panel" );
			this._header.ControlPanel.Name = "Panel";
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _tableView
			// 
			resources.ApplyResources( this._tableView, "_tableView" );
			this._tableView.Name = "_tableView";
			// 
			// _editorView
			// 
			resources.ApplyResources( this._editorView, "_editorView" );
			this._editorView.Name = "_editorView";
			// 
			// UserGroupDetailPageView
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this._tableView );
			this.Controls.Add( this._splitter );
			this.Controls.Add( this._editorView );
			this.Controls.Add( this._header );
			this.Name = "UserGroupDetailPageView";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
