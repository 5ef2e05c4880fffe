/*
 * Shows one shared resource list from the view model in two grids: the left grid
 * (_assignedResourcesGrid) keeps only rows the view model reports as selected, and the right grid
 * keeps the rest, using row filters. A selection change in either grid is turned into data-source
 * row indices and passed to SelectLeft or SelectRight, while the Add and Remove buttons run the
 * view model's commands. BindViewModel and UnbindViewModel attach and detach the same handlers and
 * data sources, so they must stay symmetric. Key presses and search text are forwarded to the
 * grids.
 */
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GarvanexXtraView = Garvanex.Controls.Controls.GarvanexXtraView;


namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Raw view với 2 grid, chuyền resource từ grid nọ qua grid kia
    /// </summary>
    public partial class ResourceSelectorView : GarvanexXtraView, ISearchable, IInputEventPerformer
    {
        public ResourceSelectorView()
        {
            InitializeComponent();
        }

        public IResourceSelectorViewModel ResourceSelectorViewModel
        {
            // Direct cast, so a ViewModel that does not implement IResourceSelectorViewModel
            // throws here rather than returning null.
            get { return (IResourceSelectorViewModel) ViewModel; }
        }

        #region IInputEventPerformer Members

        /// <summary>
        /// Performs the on key down when this instance can perform on key down.
        /// Ask capability with CanPerformOnKeyDown function
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // Only the focused grid gets the key; if focus is on a button or anywhere else, the
            // key is ignored.
            if (ActiveControl == _assignedResourcesGrid)
            {
                _assignedResourcesGrid.PerformOnKeyDown(e);
            }
            else if (ActiveControl == _availableResourcesGrid)
            {
                _availableResourcesGrid.PerformOnKeyDown(e);
            }
        }

        /// <summary>
        /// Determines whether this instance [can perform on key down] the specified e.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can perform on key down] the specified e; otherwise, <c>false</c>.
        /// </returns>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // && binds tighter than ||, so this is true only when the focused grid itself accepts
            // the key, matching the routing in PerformOnKeyDown.
            return ActiveControl == _assignedResourcesGrid && _assignedResourcesGrid.CanPerformOnKeyDown(e) ||
                   ActiveControl == _availableResourcesGrid && _availableResourcesGrid.CanPerformOnKeyDown(e);
        }
        #endregion

        #region ISearchable Members

        /// <summary>
        /// Searches the specified criteria.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        public void Search(string criteria)
        {
            // The same criteria goes to both grids, so a search narrows the assigned and the
            // available sides together.
            _assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
            _availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
        }

        #endregion

        #region Event handlers
        private void RightItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
        {
            // Routes through the button so a double-click in the available grid runs the same add
            // command as a click.
            _addButon.PerformClick();
        }

        private void LeftItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
        {
            // A double-click in the assigned grid runs the remove command the same way.
            _removeButton.PerformClick();
        }
        #endregion

        #region Instance overrides
        protected override void BindViewModel()
        {
            // Filter handlers are attached before the data sources are set, so rows are split
            // between the grids from the first load.
            _assignedResourcesGrid.ItemDoubleClick += LeftItemDoubleClick;
            _availableResourcesGrid.ItemDoubleClick += RightItemDoubleClick;

            _assignedResourcesGrid.GridView.SelectionChanged += LeftGridViewSelectionChanged;
            _availableResourcesGrid.GridView.SelectionChanged += RightGridViewSelectionChanged;

            _assignedResourcesGrid.GridView.CustomRowFilter += LeftGridView_CustomRowFilter;
            _availableResourcesGrid.GridView.CustomRowFilter += RightGridView_CustomRowFilter;

            // Both grids show the same Resources collection; only the row filters decide which
            // side a resource appears on.
            _assignedResourcesGrid.GridControl.DataSource = ResourceSelectorViewModel.Resources;
            _assignedResourcesGrid.GridViewHandler.DataSource = ResourceSelectorViewModel;

            _availableResourcesGrid.GridControl.DataSource = ResourceSelectorViewModel.Resources;
            _availableResourcesGrid.GridViewHandler.DataSource = ResourceSelectorViewModel;

            // The Enabled option makes each button's enabled state follow its command.
            ControlBindings.AddCommandBinding(_addButon, ResourceSelectorViewModel.AddCommand, BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_removeButton, ResourceSelectorViewModel.RemoveCommand, BindingOptions.Enabled);
        }

        protected override void UnbindViewModel()
        {
            _assignedResourcesGrid.ItemDoubleClick -= LeftItemDoubleClick;
            _availableResourcesGrid.ItemDoubleClick -= RightItemDoubleClick;

            _assignedResourcesGrid.GridView.SelectionChanged -= LeftGridViewSelectionChanged;
            _availableResourcesGrid.GridView.SelectionChanged -= RightGridViewSelectionChanged;

            _assignedResourcesGrid.GridView.CustomRowFilter -= LeftGridView_CustomRowFilter;
            _availableResourcesGrid.GridView.CustomRowFilter -= RightGridView_CustomRowFilter;

            _assignedResourcesGrid.GridControl.DataSource = null;
            _assignedResourcesGrid.GridViewHandler.DataSource = null;

            _availableResourcesGrid.GridControl.DataSource = null;
            _availableResourcesGrid.GridViewHandler.DataSource = null;

            // Clears every control binding of this view, not only the two command bindings added
            // in BindViewModel.
            ControlBindings.Clear();
        }
        #endregion

        private void LeftGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // A row already hidden by the grid's own filtering, such as a search, stays hidden.
            if (!e.Visible)
            {
                return;
            }

            // The grid keeps this result only when the row is hidden, because Handled is set just
            // then; visible rows fall back to the grid's own filter. Example: if source row 3 is
            // selected, it shows here and is hidden on the right.
            e.Visible = ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow);
            e.Handled = !e.Visible;
        }

        private void RightGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (!e.Visible)
            {
                return;
            }

            // This is the inverse of the left filter, so each resource appears in exactly one of
            // the two grids.
            e.Visible = !ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow);
            e.Handled = !e.Visible;
        }

        private void LeftGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = ((GridView)sender);
            // Row handles refer to the filtered view, so they are mapped to list-source indices.
            // Example: the left grid shows source rows 4 and 7 as handles 0 and 1, and selecting
            // handle 1 sends [7].
            var items = view.GetSelectedRows().Select(view.GetDataSourceRowIndex);

            ResourceSelectorViewModel.SelectLeft(items.ToArray());
        }

        private void RightGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = ((GridView)sender);
            var items = view.GetSelectedRows().Select(view.GetDataSourceRowIndex);

            ResourceSelectorViewModel.SelectRight(items.ToArray());
        }

        /// <summary>
        /// Exposes the heading captions as plain string properties; nothing in this class reads
        /// them.
        /// </summary>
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
    }
}
