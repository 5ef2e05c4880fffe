/*
 * A WinForms control that lists a view model's directory items in a DevExpress grid, with delete,
 * move-up and move-down buttons tied to the view model's commands. The constructor builds the
 * child controls, defines the grid columns through GridViewBinder and hooks row styling.
 * BindViewModel then connects the grid, the handler and the buttons to the bound view model, and
 * UnbindViewModel removes those links. Each column reads a DirectoriesTableItem property, so the
 * grid's items must be of that type.
 */
namespace Garvanex.Shell.Views.DetailViews.Storage
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Grids.CustomGrid;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;

    /// <summary>
    /// Table of recording directories with a caption, a create button, a delete button and move
    /// up/down buttons.
    /// </summary>
    public class DirectoriesTableView : GarvanexXtraView
    {
        /// <summary>
        /// Built in the constructor on top of _gridView; it supplies the row-visibility rule and
        /// the column definitions, which are fixed for the life of the view.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        /// <summary>
        /// Receives the view model as its data source in BindViewModel and loses it in
        /// UnbindViewModel.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;

        private IContainer components;
        protected GarvanexGridControl _grid;
        protected GarvanexGridView _gridView;
        /// <summary>
        /// Holds _leftActionLayout (create button and caption) in column 0 and _rightActionLayout
        /// (delete button) in column 2.
        /// </summary>
        protected GarvanexTableLayoutPanel _topTable;
        protected GarvanexFlowLayoutPanel _rightActionLayout;
        protected GarvanexIconButton _delete;
        protected GarvanexFlowLayoutPanel _leftActionLayout;
        protected GarvanexLabel _caption;
        protected GarvanexLine garvanexLine1;
        private GarvanexLine garvanexLine2;
        /// <summary>
        /// A one-column table with the up button in row 1 and the down button in row 2; nothing is
        /// placed in row 0.
        /// </summary>
        private GarvanexTableLayoutPanel _rightTable;
        private GarvanexSimpleButton _up;
        private GarvanexSimpleButton _down;
        protected GarvanexSimpleButton _create;

        public DirectoriesTableView()
        {
            // This must run first, because DefaultUi, the binder and the handler all use
            // _gridView, which is created only here.
            InitializeComponent();
            _gridView.DefaultUi();
            GridViewBinder = new GridViewBinder(_gridView);
            // Rows whose IsVisible is false are hidden. The cast assumes every item in the data
            // source is a DirectoriesTableItem.
            GridViewBinder
                .SetRowVisibility(x => ((DirectoriesTableItem)x).IsVisible)
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, int>(null, 30, x => x.Priority))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, string>(Garvanex.Shell.Properties.Resources.DirectoriesTableView_PathColumn_Caption, 200, x => x.Path))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, ImageType>(
                        GridColumnType.EnumShort,
                        null,
                        30,
                        x => x.ServerStorageImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, int>(GridColumnType.EnumShort, "Storage", 100, x => x.ServerStorageId)
                                 .AlignText(DevExpress.Utils.HorzAlignment.Near, true)
                                 .FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, long>(Garvanex.Shell.Properties.Resources.DirectoriesTableView_QuotaColumn_Caption, 100, x => x.Quota)
                                 .FormatWith(Globals.Formatters.BytesFormatter)
                                 .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, long?>(Garvanex.Shell.Properties.Resources.DirectoriesTableView_FreeSpaceColumn_Caption, 100, x => x.FreeSpace)
                                 .FormatWith(Globals.Formatters.BytesFormatter)
                                 .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                .AddColumn(c => c.NewColumn<DirectoriesTableItem, long?>(Garvanex.Shell.Properties.Resources.DirectoriesTableView_TotalSizeColumn_Caption, 100, x => x.TotalSpace)
                                 .FormatWith(Globals.Formatters.BytesFormatter)
                                 .AlignText(DevExpress.Utils.HorzAlignment.Near, true));
            _gridView.SingleSelect().Readonly().CapitalizeColumnCaptions();
            // The grid must show items in the order of the view model's list, which the up and
            // down commands change. Sorting is cleared and turned off so the screen order always
            // matches the list.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;
            GridViewHandler = new GridViewHandler(_gridView);
            // Subscribed once here and left attached for the life of the view, so greying follows
            // whatever rows are bound.
            _gridView.RowStyle += _gridView_RowStyle;
        }

        /// <summary>
        /// Only the foreground colour of matching rows changes; other rows keep the grid's default
        /// appearance.
        /// </summary>
        private void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // GetRow returns null for handles that are not data rows; the 'as' cast and null check
            // skip those.
            var row = _gridView.GetRow(e.RowHandle) as DirectoriesTableItem;
            // Rows with a negative storage id are drawn in the disabled text colour. HighPriority
            // keeps that grey even when the row is focused or selected.
            if (row != null && row.ServerStorageId < 0)
            {
                e.Appearance.ForeColor = Garvanex.Controls.UiGlobals.DisabledTextColor;
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Direct cast: this throws if the bound ViewModel is any other type.
        /// </summary>
        public DirectoriesTableViewModel DirectoriesTableViewModel { get { return (DirectoriesTableViewModel)ViewModel; } }

        /// <summary>
        /// Every member access goes through the DirectoriesTableViewModel property, which casts.
        /// With the wrong type, the first line throws before any link exists, so the view is not
        /// left half-bound.
        /// </summary>
        protected override void BindViewModel()
        {
            GridViewHandler.DataSource = DirectoriesTableViewModel;
            ControlBindings.AddCommandBinding(_delete, DirectoriesTableViewModel.DeleteCommand);
            ControlBindings.AddCommandBinding(_up, DirectoriesTableViewModel.MoveUpCommand);
            ControlBindings.AddCommandBinding(_down, DirectoriesTableViewModel.MoveDownCommand);
            // The items list is assigned last, after the handler and command bindings. Its order
            // is the screen order, because sorting is switched off in the constructor.
            _grid.DataSource = DirectoriesTableViewModel.Items;
        }

        /// <summary>
        /// Clears both data sources and every command binding so the view can later be bound to
        /// another view model.
        /// </summary>
        protected override void UnbindViewModel()
        {
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        /// <summary>
        /// No command is bound to this button here; whoever holds the view attaches the add action.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton CreateButton { get { return _create; } }

        /// <summary>
        /// disposing is true only on an explicit Dispose call, and only then is the container
        /// released. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setup sits between BeginInit/SuspendLayout and EndInit/ResumeLayout, so the grid and the
        /// panels neither initialise nor lay out halfway through. Sizes, positions and texts,
        /// including the caption's, come from the resource file, using keys that match the control
        /// names. Child controls are added to the view in z-order, the grid first.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DirectoriesTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._topTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.GarvanexIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._create = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._rightTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._up = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._down = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this._rightTable.SuspendLayout();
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
            this._rightActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ghost;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._create);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._create.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelControl;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
            this._caption.Name = "_caption";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _rightTable
            // 
            resources.ApplyResources(this._rightTable, "_rightTable");
            this._rightTable.Controls.Add(this._up, 0, 1);
            this._rightTable.Controls.Add(this._down, 0, 2);
            this._rightTable.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanel;
            this._rightTable.Name = "_rightTable";
            // 
            // _up
            // 
            this._up.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BarItem;
            this._up.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._up.Image = global::Garvanex.Shell.Images.icon_16_move_up;
            this._up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this._up, "_up");
            this._up.Name = "_up";
            // 
            // _down
            // 
            this._down.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BarItem;
            this._down.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            this._down.Image = global::Garvanex.Shell.Images.icon_16_move_down;
            this._down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this._down, "_down");
            this._down.Name = "_down";
            // 
            // DirectoriesTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.garvanexLine2);
            this.Controls.Add(this._rightTable);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._topTable);
            this.Name = "DirectoriesTableView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this._rightTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
