/*
 * Shows one resource list, PermissionsViewModel.Resources, as two grids, assigned and available,
 * and a third grid of verbs whose checked items are SelectedVerbs. Both resource grids use the
 * same data source, and GridView_CustomRowFilter decides which grid shows each row by calling
 * GetIsSelected. _activeGridControl records which resource grid the user is working in. Entering a
 * grid or moving its focused row writes SelectedResource to the view model. The
 * SelectedResourceChanged and StateChanged events from the view model flow back and refocus the
 * matching row. BindViewModel must run before the grids are used, because it attaches every
 * handler and sets every data source.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CentralServer;

using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
	public partial class PermissionsView : Controls.Controls.GarvanexXtraView, ISearchable
	{
		/// <summary>
		/// Starts null. GridControl_Enter and UpdateActiveResource set it.
		/// GridView_FocusedRowChanged ignores any view whose control is not this one.
		/// </summary>
		private GridControl _activeGridControl;

		public PermissionsView()
		{
			InitializeComponent();

            //set grids to single select mode.
            _assignedResourcesGrid.GridView.SingleSelect();
            _availableResourcesGrid.GridView.SingleSelect();

		    // Both grids start hiding their selection when they lose focus. UpdateGridAppearance
		    // later turns hiding off for the active grid only, so its highlight stays visible
		    // while the user works in the verbs grid.
		    _assignedResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;
            _availableResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;
			ViewModelType = typeof(IPermissionsViewModel);
		}

		public IPermissionsViewModel PermissionsViewModel
		{
			// Casts the base ViewModel. This throws if a view model of another type was assigned.
			get { return (IPermissionsViewModel)ViewModel; }
		}

		/// <summary>
		/// The same criteria go to both resource grids. The verbs grid is not searched.
		/// </summary>
		public void Search(string criteria)
		{
		    _assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
		    _availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
		}

		private void _assignedResourcesGrid_ItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
		{
			// Picks the row to focus once the double-clicked row leaves the assigned grid. This
			// assumes the handles after it shift down by one. Example: if rows 0 to 4 are visible
			// and row 2 is focused, the next row is 3, which is decremented to 2, the handle the
			// old row 3 will have.
			int afterRemoveFocusedHandle = _assignedResourcesGrid.GridView.GetNextVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);

			// No next visible row means the last row was double-clicked, so focus falls back to
			// the previous one.
			if (afterRemoveFocusedHandle == int.MinValue)
			{
				afterRemoveFocusedHandle = _assignedResourcesGrid.GridView.GetPrevVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);
			}
			else
			{
				afterRemoveFocusedHandle--;
			}

			//clear the verb grid since the resource is being removed.
			_verbsGrid.ClearAll();
			
			// _activeGridControl.Focus below hands keyboard focus back to the resource grid last
			// entered.
			_assignedResourcesGrid.GridView.FocusedRowHandle = afterRemoveFocusedHandle;

			//Return the control to the source.
			_activeGridControl.Focus();
		}

		protected override void BindViewModel()
		{
			// Every handler attached here is detached in UnbindViewModel.
			_assignedResourcesGrid.ItemDoubleClick += _assignedResourcesGrid_ItemDoubleClick;

			_availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
			_assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;

			// Both grids share the Resources list, so this filter alone splits it into assigned
			// and available rows.
			_availableResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;
			_assignedResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;

			_availableResourcesGrid.GridControl.Enter += GridControl_Enter;
			_assignedResourcesGrid.GridControl.Enter += GridControl_Enter;

			PermissionsViewModel.StateChanged += ViewModel_StateChanged;
			PermissionsViewModel.SelectedResourceChanged += ViewModelSelectedResourceChanged;

			//Set the resource data grid up
			_assignedResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
			_assignedResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;
		    
			//Set the resource data grid up
			_availableResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
			_availableResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;

			//Set the verbs data grid up
			_verbsGrid.GridControl.DataSource = PermissionsViewModel.Verbs;
			// The verbs grid draws its check marks from SelectedVerbs.
			_verbsGrid.SelectedObjects = PermissionsViewModel.SelectedVerbs;

            // The initial selection is the first unassigned resource, or else the first resource
            // of any kind. An empty list gives null, and UpdateActiveResource then changes
            // nothing.
            IResource selectedResource = this.PermissionsViewModel.Resources.FirstOrDefault(x => this.PermissionsViewModel.GetIsSelected(x) == false)
                ?? this.PermissionsViewModel.Resources.FirstOrDefault();

            this.PermissionsViewModel.SelectedResource = selectedResource;
		}



		protected override void UnbindViewModel()
		{
			// Detaches exactly the handlers BindViewModel attached.
			_assignedResourcesGrid.ItemDoubleClick -= _assignedResourcesGrid_ItemDoubleClick;

			_availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
			_assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;

			_availableResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;
			_assignedResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;

		  _availableResourcesGrid.GridControl.Enter -= GridControl_Enter;
		  _assignedResourcesGrid.GridControl.Enter -= GridControl_Enter;

			this.PermissionsViewModel.StateChanged -= this.ViewModel_StateChanged;
			PermissionsViewModel.SelectedResourceChanged -= ViewModelSelectedResourceChanged;

            //Set the resource data grid up
			_assignedResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
			_assignedResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;

			//Set the resource data grid up
			_availableResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
			_availableResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;

			//Set the verbs data grid up
			_verbsGrid.GridControl.DataSource = PermissionsViewModel.Verbs;
			_verbsGrid.SelectedObjects = PermissionsViewModel.SelectedVerbs;
		}

		private void GridControl_Enter(object sender, EventArgs e)
		{
			GridControl gridControl = (GridControl)sender;
		  // The grid being entered becomes active before its focused row is read. This lets later
		  // FocusedRowChanged events from it pass the check in GridView_FocusedRowChanged.
		  _activeGridControl = gridControl;
		  var focusedView = gridControl == _availableResourcesGrid.GridControl ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
		  // An empty grid has no focused row, so SelectedResource becomes null.
		  PermissionsViewModel.SelectedResource = (IResource)focusedView.GetFocusedRow();
			UpdateGridAppearance();
		}

		private void UpdateGridAppearance()
		{
			// If _activeGridControl is neither grid, both lines resolve to the assigned view, and
			// the second assignment leaves it hiding its selection.
			GridView selectedView = _activeGridControl == _availableResourcesGrid.GridControl ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
			GridView unselectedView = _activeGridControl == _assignedResourcesGrid.GridControl ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;

			selectedView.OptionsSelection.EnableAppearanceHideSelection = false;
			unselectedView.OptionsSelection.EnableAppearanceHideSelection = true;
		}

		private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			GridView focusedView = (GridView)sender;

			// Refiltering or refocusing the inactive grid also moves its focused row, so only the
			// active grid may change the selection.
			if (_activeGridControl != focusedView.GridControl)
			{
				return;
			}

			int focusedRowHandle = focusedView.FocusedRowHandle;

            // Casts to the concrete Resource type, not IResource.
            Resource r = (Resource)focusedView.GetRow(focusedRowHandle);

            PermissionsViewModel.SelectedResource = r;
		}

		private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			// A row already hidden by another filter stays hidden.
			if (!e.Visible)
			{
				return;
			}

			// ListSourceRow can index Resources directly because that list is the DataSource of
			// both resource grids.
			IResource unassociatedResource = PermissionsViewModel.Resources[e.ListSourceRow];
			bool isSelected = PermissionsViewModel.GetIsSelected(unassociatedResource);

			// An assigned resource shows only in the assigned grid, and an unassigned one only in
			// the available grid.
			e.Visible = sender == _availableResourcesGrid.GridView ? !isSelected : isSelected;
			// Handled is set only when hiding a row. Visible rows are left to the grid's own
			// filtering, including the search string.
			e.Handled = !e.Visible;
		}

		private void ViewModelSelectedResourceChanged(object sender, EventArgs e)
		{
			UpdateActiveResource();
		}

		private void UpdateActiveResource()
		{
		    IResource selectedResource = PermissionsViewModel.SelectedResource;
			if (selectedResource != null)
			{
				// The resource's assignment status decides which grid holds it, and that grid
				// becomes active.
				GarvanexGridView viewToFocus = PermissionsViewModel.GetIsSelected(selectedResource) ? _assignedResourcesGrid.GridView : _availableResourcesGrid.GridView;

			    int focusedRowHandle = viewToFocus.FindRowHandle(PermissionsViewModel.SelectedResource);
			    // _activeGridControl is set before FocusedRowHandle, so the FocusedRowChanged this
			    // raises is accepted and reports the same resource.
			    _activeGridControl = viewToFocus.GridControl;
			    viewToFocus.FocusedRowHandle = focusedRowHandle;

				UpdateGridAppearance();
				// Refreshes the verbs grid so its check marks follow the newly selected resource.
				_verbsGrid.GridControl.RefreshDataSource();
			}
		}

		private void ViewModel_StateChanged(object sender, EventArgs e)
		{
			// Refreshing refilters both grids and can move their focused rows. With the handlers
			// detached, those moves cannot overwrite SelectedResource.
			_availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
			_assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;

            _assignedResourcesGrid.GridControl.RefreshDataSource();
			_availableResourcesGrid.GridControl.RefreshDataSource();

			_availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
			_assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;

		    // After the refresh the selected resource may have moved to the other grid, so its row
		    // is located and focused again.
		    UpdateActiveResource();
		}

		[UsedImplicitly]
		public string LeftHeadingText
		{
			// Passes through to the left heading's caption.
			get { return _leftHeading.Caption; }
			set { _leftHeading.Caption = value; }
		}

		[UsedImplicitly]
		public string RightHeadingText
		{
			// Passes through to the right heading's caption.
			get { return _rightHeading.Caption; }
			set { _rightHeading.Caption = value; }
		}
	}
}
