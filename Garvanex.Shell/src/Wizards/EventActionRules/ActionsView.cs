/*
 * Shows a list of actions in a read-only grid, grouped by resource, with a search box and add and
 * edit buttons. The constructor builds the controls, creates an ActionsViewModel and declares the
 * grid's columns through GridViewBinder. Each row's visibility is read from its IsVisible, and
 * search text is passed to the view model, which sets that flag. Grouping on ResourceHtml uses a
 * custom comparison that breaks ties by ResourceId, and group rows show only their value. The data
 * source and button commands are attached in OnLoad, so the grid has no data before the control
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Globals = Garvanex.Shell.Globals;
using Images = Garvanex.Shell.Properties.Images;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class ActionsView : ViewBase, IView
    {
        #region .Ctor

        public ActionsView()
        {
            // Must run first, because the lines below use _gridView, _addButton and Header.
            InitializeComponent();

            // style

            _gridView.DefaultUi();
            _gridView.DefaultGroupUi();
            _addButton.Image = Images.icon_16_add;

            // view model

            ViewModel = new ActionsViewModel();

            // events

            Header.SearchControl.SearchTextChanged += _searchControl_SearchTextChanged;

            // grid binder

            GridViewBinder = new GridViewBinder(_gridView);

            // rows

            GridViewBinder
                .SetRowVisibility(x => ((ActionGridItem)x).IsVisible);

            // columns

            GridViewBinder.AddColumn(c => c
                .NewColumn<ActionGridItem, string>(GridColumnType.Text, Resources.ActionsView_ActionsView_ResourceColumn_Caption, 200, x => x.ResourceHtml)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter));

            // This is a captionless, fixed 32 px unbound column that search skips.
            GridViewBinder
                .AddColumn(c => c
                    .NewColumn(GridColumnType.Text, string.Empty, 32, UnboundColumnType.String)
                    .SetFixedWidth()
                    .Search(false))
                .AddColumn(c => c
                    .NewColumn<ActionGridItem, string>(GridColumnType.Text, Resources.ActionsView_ActionsView_ActionColumn_Caption, 200, x => x.Content)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter));

            // These grid settings are applied after the columns are added, so they cover all three
            // columns.
            _gridView
                .ColumnAutoWidth()
                .RowAutoHeight()
                .SingleSelect()
                .Readonly()
                .SetHtmlImages(UiGlobals.ImageStore16.ImageCollection)
                .CapitalizeColumnCaptions();

            // grid view handler

            GridViewHandler = new GridViewHandler(_gridView);
            // Group rows by resource, at the top grouping level.
            GridViewBinder.GetColumn<ActionGridItem, string>(x => x.ResourceHtml).GroupIndex = 0;
            // This event only fires when SortMode is Custom. Without this line the ResourceId
            // tie-break is never applied.
            GridViewBinder.GetColumn<ActionGridItem, string>(x => x.ResourceHtml).SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
            _gridView.CustomDrawGroupRow += _gridView_CustomDrawGroupRow;
            _gridView.CustomColumnGroup += _gridView_CustomColumnGroup;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The handler doesn't check which column is being grouped. It relies on ResourceHtml being
        /// the only column with custom sort mode, and its casts expect string values and
        /// ActionGridItem rows.
        /// </summary>
        private void _gridView_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            // Groups are keyed on the ResourceHtml text, and ties are broken by ResourceId. Two
            // resources with the same text, such as "Cam" with id 3 and "Cam" with id 7, form two
            // groups, with id 3 first. Handled must be true or the grid ignores Result.
            int result = Comparer<string>.Default.Compare((string)e.Value1, (string)e.Value2);
            // Comparer<string>.Default compares in a culture-sensitive way, and a null value sorts
            // before any text.
            if (result == 0)
            {
                result = Comparer<int>.Default.Compare(((ActionGridItem)e.RowObject1).ResourceId, ((ActionGridItem)e.RowObject2).ResourceId);
            }
            e.Result = result;
            e.Handled = true;
        }

        /// <summary>
        /// GridViewHandler is created in the constructor, so this can be called before the view
        /// loads.
        /// </summary>
        public void FocusItem(ActionGridItem gridItem)
        {
            GridViewHandler.SetFocusedItem(gridItem);
        }
        private void _gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var currentView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // The event is handled for group rows, so e.Info is cast to the group-row info type.
            // Only its GroupText is replaced.
            var info = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info;

            // This compares against the property name as a string, so renaming ResourceHtml
            // silently turns this off.
            if (info.Column.FieldName == "ResourceHtml")
            {
                // The group row shows only the group value, without the default column caption and
                // row count.
                info.GroupText = currentView.GetGroupRowValue(e.RowHandle, info.Column).ToString();
            }
        }

        /// <summary>
        /// ParentViewModel is dereferenced here, so it must be set before the user can double-click
        /// a row.
        /// </summary>
        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // Any row's double-click adds through the parent wizard's command, and the clicked row
            // isn't passed.
            ViewModel.ParentViewModel.AddActionCommand.Execute(null);
        }

        /// <summary>
        /// Filtering happens in the view model. The grid shows only rows whose IsVisible is true.
        /// </summary>
        private void _searchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // Called on every change to the search text, with no delay or batching in the view.
            ViewModel.Search(e.SearchString);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Anything that runs inside base.OnLoad sees the grid before it has a data source.
            base.OnLoad(e);

            // Data and command bindings attach on Load, after base.OnLoad, not in the constructor.
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The handler gets the whole view model, while the grid control is bound only to its
            // Items collection.
            GridViewHandler.DataSource = ViewModel;
            _grid.DataSource = ViewModel.Items;

            // The add button runs the view model's CreateActionCommand, which is a different
            // command from the parent's AddActionCommand that a double-click runs.
            ControlBindings.AddCommandBinding(_addButton, ViewModel.CreateActionCommand, BindingOptions.UpdateControlAfterException);
            ControlBindings.AddCommandBinding(_editButton, ViewModel.EditActionCommand, BindingOptions.UpdateControlAfterException);
        }

        #endregion

        /// <summary>
        /// Assigned only in the constructor. The IView setter below leaves it unchanged.
        /// </summary>
        public ActionsViewModel ViewModel { get; private set; }

        /// <summary>
        /// Both are assigned once in the constructor, and derived views can reach them.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        #region IView Members

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Assignment through IView has no effect. The view model is fixed at construction.
            set { ;}
        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent, and disposed only when Dispose is called with disposing
        /// set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout at the start are paired with EndInit and ResumeLayout at the
        /// end, so the grid and layouts settle once. Sizes and positions come from the resource
        /// file through ApplyResources. Setting each child index to 0 in turn leaves the order as
        /// _grid 0, _line 1, _bottomTableLayout 2, Header 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsView));
            _grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            _gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            _line = new Garvanex.Controls.UserControls.GarvanexLine();
            _bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _actionLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            _addButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            _editButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._bottomTableLayout.SuspendLayout();
            this._actionLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Search;
            this.Header.IsFormHeader = false;
            resources.ApplyResources(this.Header, "Header");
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
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.Controls.Add(this._actionLayoutPanel1, 0, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // _actionLayoutPanel1
            // 
            resources.ApplyResources(this._actionLayoutPanel1, "_actionLayoutPanel1");
            this._actionLayoutPanel1.Controls.Add(this._addButton);
            this._actionLayoutPanel1.Controls.Add(this._editButton);
            this._actionLayoutPanel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.OutlookPanel;
            this._actionLayoutPanel1.Name = "_actionLayoutPanel1";
            // 
            // _addButton
            // 
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBarItem;
            this._addButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PanelButtonOnOutlookPanel;
            this._addButton.Name = "_addButton";
            this._addButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _editButton
            // 
            resources.ApplyResources(this._editButton, "_editButton");
            this._editButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBarItem;
            this._editButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PanelButtonOnOutlookPanel;
            this._editButton.Name = "_editButton";
            this._editButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ActionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line);
            this.Controls.Add(this._bottomTableLayout);
            this.Name = "ActionsView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._bottomTableLayout, 0);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this._grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this._actionLayoutPanel1.ResumeLayout(false);
            this._actionLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each field is created in InitializeComponent, so it is null until that call runs.
        /// </summary>
        private GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private GarvanexLine _line;
        private GarvanexTableLayoutPanel _bottomTableLayout;
        private GarvanexSimpleButton _editButton;
        private GarvanexSimpleButton _addButton;
        private GarvanexFlowLayoutPanel _actionLayoutPanel1;
    }
}
