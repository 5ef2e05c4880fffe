/*
 * Shows user groups in a read-only, multi-select grid with an icon column and a title column, and
 * wires the grid to a UserGroupTableViewModel. The constructor builds the column binder and the
 * grid handler once. BindViewModel hands the view model to both and connects the Delete button and
 * the search event. UnbindViewModel undoes those steps so the same view can take another view
 * model. During a search, the view model raises Searching and this view answers with text getters
 * for each searchable column.
 */
using System.ComponentModel;
using System.Linq;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    using System.Windows.Forms;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls.Helpers;

    /// <summary>
    /// View used to list user groups in a grid.
    /// </summary>
    public class UserGroupTableView : Controls.Controls.GarvanexXtraView
    {
        /// <summary>
        /// Created once in the constructor and reused each time a view model is bound or unbound.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;
        /// <summary>
        /// Holds the column definitions; it also supplies the search delegates and resets row
        /// visibility on unbind.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroupTableView"/> class.
        /// </summary>
        public UserGroupTableView()
        {
            this.InitializeComponent();

            // Applied before any columns are added, so the column and grid settings below are
            // layered over the defaults.
            this._gridView.DefaultUi();

            // The zero-width filler column comes first. The 30-pixel image column is drawn as HTML
            // from the 16-pixel image store, stays fixed width, and is left out of search and
            // sort.
            this.GridViewBinder = new GridViewBinder(this._gridView)
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<UserGroupTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<UserGroupTableItem, string>(Resources.UserGroupTableView_TitleColumn_Caption, 200, x => x.Title));

            // The grid is read-only and allows multi-select, so edits never go through the grid
            // itself.
            this._gridView.MultiSelect(true)
                .Readonly()
                .CapitalizeColumnCaptions();

            this.GridViewHandler = new GridViewHandler(this._gridView);
        }

        /// <summary>
        /// Gets the <see cref="UserGroupTableViewModel"/> instance.
        /// </summary>
        public UserGroupTableViewModel UserGroupTableViewModel
        {
            // A ViewModel of another type makes this cast throw InvalidCastException, and a null
            // ViewModel yields null.
            get { return (UserGroupTableViewModel)ViewModel; }
        }

        /// <summary>
        /// Exposed so the containing page can bind its own command to Create. This view binds only
        /// Delete.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton CreateButton
        {
            get 
            {
                return this._create;
            }
        }

        protected override void BindViewModel()
        {
            // The view model decides row visibility by data-source row index, so a search hides
            // rows instead of rebuilding the list.
            this.GridViewBinder.SetRowVisibilityByDataSourceRowIndex(this.UserGroupTableViewModel.GetIsItemVisible);
            // The handler gets the view model itself, while the grid below gets only its
            // ItemsSource.
            this.GridViewHandler.DataSource = this.UserGroupTableViewModel;

            this.ControlBindings.AddCommandBinding(this._delete, UserGroupTableViewModel.DeleteCommand);
            this.UserGroupTableViewModel.Searching += this.UserGroupTableViewModel_Searching;

            // Set last, once the visibility callback and handler are in place, so the grid's first
            // load already uses them.
            this._grid.DataSource = this.UserGroupTableViewModel.ItemsSource;
        }

        /// <summary>
        /// Fills the event args in place; the view model reads e.SearchDelegates after raising the
        /// event.
        /// </summary>
        private void UserGroupTableViewModel_Searching(object sender, Garvanex.Infrastructure.Bindings.SearchingEventArgs e)
        {
            // Search matches the text of searchable columns only, so the image column never
            // matches.
            e.SearchDelegates = this.GridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        protected override void UnbindViewModel()
        {
            // Visibility is reset so the next view model does not inherit rows hidden by an
            // earlier search.
            this.GridViewBinder.ResetVisibility();
            // Both data sources are cleared before the handler is detached, which is the reverse
            // of the binding order.
            this.GridViewHandler.DataSource = null;
            this._grid.DataSource = null;

            // Detached here to match the subscription in BindViewModel.
            this.UserGroupTableViewModel.Searching -= this.UserGroupTableViewModel_Searching;

            // Removes the Delete command binding added in BindViewModel.
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // components is created only in InitializeComponent; when disposing is false, only the
            // base class runs its own cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Caption, sizes and docking come from the view's resources through ApplyResources. The
        /// top table puts Create and the caption in column 0 and Delete in column 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._topTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.GarvanexIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._create = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            // 
            // _topTable
            // 
            resources.ApplyResources(this._topTable, "_topTable");
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Name = "_topTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Administration;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Image = global::Images.icon_16_delete;
            this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GridControl;
            this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Delete;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._create);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Administration;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GridControl;
            this._create.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Add;
            this._create.Image = global::Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Title;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.XtraLabelControl;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // UserGroupTableView
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line1);
            this.Controls.Add(this._topTable);
            this.Name = "UserGroupTableView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
        protected Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _rightActionLayout;
        /// <summary>
        /// The only button whose command is bound by this view.
        /// </summary>
        protected Garvanex.Controls.Controls.GarvanexIconButton _delete;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
        /// <summary>
        /// Returned by CreateButton; this view attaches no command or handler to it.
        /// </summary>
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _create;
        protected Garvanex.Controls.Controls.GarvanexLabel _caption;
        protected Garvanex.Controls.UserControls.GarvanexLine _line1;
    }
}
