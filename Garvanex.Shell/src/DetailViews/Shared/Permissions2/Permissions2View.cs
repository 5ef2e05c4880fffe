/*
 * Shows one resource list split across two grids, with the view model's permission items in a
 * verbs grid between them. A row filter puts each resource in the assigned grid when the view
 * model reports it selected or inherited, and in the available grid otherwise. Entering a grid
 * makes it the active one, and focus moves in that grid set SelectedResource. When the view model
 * raises StateChanged, both grids refresh and focus moves to whichever grid now holds the selected
 * resource. UnbindViewModel reverses everything BindViewModel attaches.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    public class Permissions2View : Garvanex.Controls.Controls.GarvanexXtraView, ISearchable
    {
        /// <summary>
        /// Grid that last received Enter or was chosen by ViewModel_StateChanged; only its focus
        /// changes reach the view model, and UpdateGridAppearance uses it to pick which grid keeps
        /// showing its selection.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _activeGridControl;
        private System.ComponentModel.IContainer components;

        public Permissions2View()
        {
            InitializeComponent();

            // Both grids start by hiding their selection highlight while unfocused;
            // UpdateGridAppearance later turns this off for the active grid only.
            _assignedResourcesGrid.GridView.SingleSelect();
            _availableResourcesGrid.GridView.SingleSelect();
            _assignedResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;
            _availableResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;

            this.ViewModelType = typeof(IPermissions2ViewModel);
            // The verbs grid's clear button deselects every permission item rather than touching
            // the resource grids.
            _verbsGrid.ClearButton.Click += ClearButton_Click;
        }

        public Permissions2ViewModel PermissionsViewModel
        {
            get
            {
                // A direct cast, so a view model of another type throws InvalidCastException
                // instead of returning null.
                return (Permissions2ViewModel) ViewModel;
            }
        }

        [UsedImplicitly]
        public string LeftHeadingText
        {
            get { return _leftHeading.Caption; }
            set { _leftHeading.Caption = value; }
        }

        [UsedImplicitly]
        public string RightHeadingText
        {
            get { return _rightHeading.Caption; }
            set { _rightHeading.Caption = value; }
        }

        /// <summary>
        /// The same criteria go to both grids, so a search narrows the assigned and available lists
        /// together.
        /// </summary>
        public void Search(string criteria)
        {
            _assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
            _availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            foreach (var item in PermissionsViewModel.PermissionGridItems)
            {
                item.IsSelected = false;
            }
        }

        private void _assignedResourcesGrid_ItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
        {
            // The target handle is computed before the permission items are cleared. With focus on
            // handle 3 and next visible row 4, row becomes 3. When there is no next row, reported
            // as int.MinValue, the previous visible row is used instead.
            var row = _assignedResourcesGrid.GridView.GetNextVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);
            if (row == int.MinValue)
                row = _assignedResourcesGrid.GridView.GetPrevVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);
            else
                row--;
            foreach (var item in PermissionsViewModel.PermissionGridItems)
            {
                item.IsSelected = false;
            }
            _assignedResourcesGrid.GridView.FocusedRowHandle = row;
            _activeGridControl.Focus();
        }

        protected override void BindViewModel()
        {
            _assignedResourcesGrid.ItemDoubleClick += _assignedResourcesGrid_ItemDoubleClick;
            _availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
            _assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
            _availableResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;
            _assignedResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;
            _availableResourcesGrid.GridControl.Enter += GridControl_Enter;
            _assignedResourcesGrid.GridControl.Enter += GridControl_Enter;
            _assignedResourcesGrid.GridView.RowStyle += GridView_RowStyle;

            PermissionsViewModel.StateChanged += ViewModel_StateChanged;

            // Both grids bind the same Resources list; GridView_CustomRowFilter decides which grid
            // shows each resource.
            _assignedResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
            _assignedResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;
            _availableResourcesGrid.GridControl.DataSource = PermissionsViewModel.Resources;
            _availableResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;
            _verbsGrid.GridControl.DataSource = PermissionsViewModel.PermissionGridItems;
            // Starts on the first resource that is neither selected nor inherited, which is the
            // first row of the available grid. If there is none, it falls back to the first
            // resource, or to null when the list is empty.
            PermissionsViewModel.SelectedResource = PermissionsViewModel.Resources.FirstOrDefault(x => !PermissionsViewModel.GetIsSelected(x) && !PermissionsViewModel.GetIsInherited(x)) ?? PermissionsViewModel.Resources.FirstOrDefault();
        }

        private void GridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            var resource = ((DevExpress.XtraGrid.Views.Grid.GridView) sender).GetRow(e.RowHandle) as Resource;
            // Only the assigned grid uses this handler. Rows that are inherited but not directly
            // selected are greyed, and HighPriority lets that colour win over the grid's other row
            // appearances.
            if (resource != null && !PermissionsViewModel.GetIsSelected(resource) && PermissionsViewModel.GetIsInherited(resource))
            {
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                e.HighPriority = true;
            }
        }

        protected override void UnbindViewModel()
        {
            _assignedResourcesGrid.ItemDoubleClick -= _assignedResourcesGrid_ItemDoubleClick;
            _availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            _assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            _availableResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;
            _assignedResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;
            _availableResourcesGrid.GridControl.Enter -= GridControl_Enter;
            _assignedResourcesGrid.GridControl.Enter -= GridControl_Enter;
            _assignedResourcesGrid.GridView.RowStyle -= GridView_RowStyle;
            PermissionsViewModel.StateChanged -= ViewModel_StateChanged;

            // Clearing the data sources after detaching the handlers stops either grid from
            // reading the view model once it is unbound.
            _assignedResourcesGrid.GridControl.DataSource = null;
            _assignedResourcesGrid.GridViewHandler.DataSource = null;
            _availableResourcesGrid.GridControl.DataSource = null;
            _availableResourcesGrid.GridViewHandler.DataSource = null;
            _verbsGrid.GridControl.DataSource = null;
        }

        private void GridControl_Enter(object sender, EventArgs e)
        {
            var grid = (GridControl) sender;
            _activeGridControl = grid;
            GarvanexGridView view = ReferenceEquals(grid, _availableResourcesGrid.GridControl) ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
            // Entering a grid immediately selects that grid's focused row in the view model. If
            // the grid has no focused row, this passes null.
            PermissionsViewModel.SelectedResource = (IResource) view.GetFocusedRow();
            UpdateGridAppearance();
        }

        private void UpdateGridAppearance()
        {
            GarvanexGridView viewToEnable = ReferenceEquals(_activeGridControl, _availableResourcesGrid.GridControl) ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
            // When the available grid is active, it shows its selection and the assigned grid
            // hides its own. If neither grid is active, both lines pick the assigned view, so it
            // ends up hiding its selection.
            GarvanexGridView viewToDisable = ReferenceEquals(_activeGridControl, _assignedResourcesGrid.GridControl) ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
            viewToEnable.OptionsSelection.EnableAppearanceHideSelection = false;
            viewToDisable.OptionsSelection.EnableAppearanceHideSelection = true;
        }

        private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView) sender;
            // Events from the inactive grid are ignored, so refiltering or refocusing there cannot
            // overwrite the selection made in the active grid.
            if (!ReferenceEquals(_activeGridControl, view.GridControl))
                return;           
            var focusedRowHandle = view.FocusedRowHandle;            
            // An invalid handle yields a null row, which clears SelectedResource.
            var resource = (Resource) view.GetRow(focusedRowHandle);
            PermissionsViewModel.SelectedResource = resource;
        }

        private void GridView_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {

            // Rows already hidden, for example by the search string, stay hidden.
            if (!e.Visible)
                return;

            // we don't use the rowhandle, since that's based on the visible (filtered) rows.
            var resource = (PermissionsViewModel.Resources)[e.ListSourceRow];
            var filterOut = PermissionsViewModel.GetIsSelected(resource) || PermissionsViewModel.GetIsInherited(resource);
            // For a selected resource, filterOut is true: the available grid hides it, while the
            // assigned grid shows it. Handled is set only when hiding a row, so visible rows are
            // still subject to the grid's own filtering.
            e.Visible = sender == _availableResourcesGrid.GridView ? !filterOut : filterOut;
            e.Handled = !e.Visible;
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            // The focus handlers are detached while both grids refilter, so row shifts during the
            // refresh do not change SelectedResource.
            _availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            _assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            _assignedResourcesGrid.GridControl.RefreshDataSource();
            _availableResourcesGrid.GridControl.RefreshDataSource();
            _availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
            _assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;

            var res = PermissionsViewModel.SelectedResource;
            if (res != null)
            {
                // The resource's new grid is decided the same way the row filter decides it, so
                // focus follows the row when it moves between grids.
                var view = PermissionsViewModel.GetIsSelected(res) || PermissionsViewModel.GetIsInherited(res) ? _assignedResourcesGrid.GridView : _availableResourcesGrid.GridView;
                var newFocusedIndex = view.FindRowHandle(PermissionsViewModel.SelectedResource);
                // Making the target grid active before setting the focused handle is what lets the
                // re-attached FocusedRowChanged handler accept the change.
                _activeGridControl = view.GridControl;
                view.FocusedRowHandle = newFocusedIndex;
                UpdateGridAppearance();

                // When SelectedResource is null, only the two resource grids are refreshed and the
                // verbs grid is left as it was.
                _verbsGrid.GridControl.RefreshDataSource(); // forces the bindings to update
            }      
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Permissions2View));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.line5 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line4 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line3 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._availableResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
            this._assignedResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
            this.line2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._verbsGrid = new ResourcePermissionListView();
            this._leftHeading = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this._rightHeading = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this._permissionsHeader = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.line5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.line4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.line3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._availableResourcesGrid, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this._assignedResourcesGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.line2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.line1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._verbsGrid, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._leftHeading, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightHeading, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this._permissionsHeader, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWidth = 1;
            this.line5.Name = "line5";
            this.line5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWidth = 1;
            this.line4.Name = "line4";
            this.line4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWidth = 1;
            this.line3.Name = "line3";
            this.line3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _availableResourcesGrid
            // 
            resources.ApplyResources(this._availableResourcesGrid, "_availableResourcesGrid");
            this._availableResourcesGrid.Name = "_availableResourcesGrid";
            // 
            // _assignedResourcesGrid
            // 
            resources.ApplyResources(this._assignedResourcesGrid, "_assignedResourcesGrid");
            this._assignedResourcesGrid.Name = "_assignedResourcesGrid";
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.tableLayoutPanel1.SetColumnSpan(this.line2, 5);
            this.line2.LineWidth = 1;
            this.line2.Name = "line2";
            this.line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWidth = 1;
            this.line1.Name = "line1";
            this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _verbsGrid
            // 
            resources.ApplyResources(this._verbsGrid, "_verbsGrid");
            this._verbsGrid.Name = "_verbsGrid";
            // 
            // _leftHeading
            // 
            resources.ApplyResources(this._leftHeading, "_leftHeading");
            this._leftHeading.IsLineVisible = false;
            this._leftHeading.Name = "_leftHeading";
            // 
            // _rightHeading
            // 
            resources.ApplyResources(this._rightHeading, "_rightHeading");
            this._rightHeading.IsLineVisible = false;
            this._rightHeading.Name = "_rightHeading";
            // 
            // _permissionsHeader
            // 
            resources.ApplyResources(this._permissionsHeader, "_permissionsHeader");
            this._permissionsHeader.IsLineVisible = false;
            this._permissionsHeader.Name = "_permissionsHeader";
            // 
            // Permissions2View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Permissions2View";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel tableLayoutPanel1;
        private Common.ResourceGridControl _availableResourcesGrid;
        private Common.ResourceGridControl _assignedResourcesGrid;
        private GarvanexLine line2;
        private GarvanexLine line5;
        private GarvanexLine line4;
        private GarvanexLine line3;
        private GarvanexLine line1;
        private ResourcePermissionListView _verbsGrid;
        /// <summary>
        /// The headings are protected so subclasses can reach them; LeftHeadingText and
        /// RightHeadingText expose the outer two captions.
        /// </summary>
        protected GarvanexHeading2 _leftHeading;
        protected GarvanexHeading2 _rightHeading;
        protected GarvanexHeading2 _permissionsHeader;
    }
}
