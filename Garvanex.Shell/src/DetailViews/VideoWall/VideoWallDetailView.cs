/*
 * Hosts a video wall editor page. The wall control's host is set up with a VideoWallFactory, its
 * VideoWallController drives a VideoWallDetailViewModel, and the page's title, row and column
 * lookups, buttons and labels are bound to that view model when the page loads. Each controller
 * DataUpdated event refills the side property grid with UI property objects from the selected
 * items, and each cell edit in that grid calls the controller's Update. The row and column
 * drop-downs have their row counts reset whenever the view model's lookup lists change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using Garvanex.D2D;
using Garvanex.D2D.VideoWall;
using Garvanex.Shell;
using Garvanex.Controls.VideoWall;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Grids.CustomPropertyGrid;




namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallDetailView : DetailPageView
    {
        /// <summary>
        /// Objects the property grid showed after the last DataUpdated, each with
        /// UiPropertiesUpdated attached; null until the first update.
        /// </summary>
        private IList<IUiProperties> _uiProperties;

        private VideoWallDetailViewModel _viewModel;

        /// <summary>
        /// Taken from the wall host by a cast, so a host controller of another type throws
        /// InvalidCastException in the constructor.
        /// </summary>
        private VideoWallController _controller;

        private System.ComponentModel.IContainer components;

        public VideoWallDetailView()
        {
            // Must run first: it creates _VideoWall and the lookup edits that the following lines
            // use.
            InitializeComponent();

            // The host gets its factory before its Controller is read on the next line.
            _VideoWall.WfHost.Initiaize(new VideoWallFactory());

            _controller = (VideoWallController)_VideoWall.WfHost.Controller;

            // Built after the controller is fetched, because the view model is constructed from
            // it.
            _viewModel = new VideoWallDetailViewModel(_controller);

            // Both lookup editors are formatted here, before Load binds their data sources.
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_rowsLookupEdit.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_columnsLookupEdit.Properties);
            // Binding waits for Load, where the DesignMode check in the handler can skip it.
            Load += VideoWallDetailView_Load;
            // Each controller data update rebuilds the property grid from the current selection.
            _controller.DataUpdated += _mapController_Updated;
            _propertyGrid.CellValueChanged += _propertyGrid_CellValueChanged;
        }

        /// <summary>
        /// Any cell edit in the side grid makes the wall controller update.
        /// </summary>
        void _propertyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            _VideoWall.WfHost.Controller.Update();
        }

        /// <summary>
        /// The sender of DataUpdated is passed on to each item's GetUiProperties call. Example:
        /// three selected items, of which two are providers and one of those returns null, give a
        /// grid with one object.
        /// </summary>
        private void _mapController_Updated(object sender, EventArgs e)
        {
            // Selected items that are not IUiPropertiesProvider, and providers that return null,
            // are left out. An empty selection gives an empty array and an empty grid.
            var list = _controller.SelectedItems.OfType<IUiPropertiesProvider>().Select(x => x.GetUiProperties(sender)).Where(x => x != null).ToList();

            // Handing the grid an array lets it show all the selected objects together.
            _propertyGrid.SelectedObjects = list.Cast<object>().ToArray();

            // Sizing is redone after the objects are set, so it fits the new rows.
            _propertyGrid.BestFit();


            // Detach from the previous selection's objects first. Otherwise a handler stays
            // attached to items no longer shown, and one still selected would get a second handler
            // on each update.
            if (_uiProperties != null && _uiProperties.Count > 0)
            {
                foreach (var uiProperty in _uiProperties)
                {
                    uiProperty.Updated -= UiPropertiesUpdated;
                }
            }

            foreach (var uiProperty in list)
            {
                uiProperty.Updated += UiPropertiesUpdated;
            }

            // Keep the list that now has handlers, so the next update can detach exactly these.
            _uiProperties = list;
        }

        void UiPropertiesUpdated(object sender, EventArgs args)
        {
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // Any value that is not a VideoWallDetailViewModel throws InvalidCastException.
            set { _viewModel = (VideoWallDetailViewModel)value; }
        }

        void VideoWallDetailView_Load(object sender, EventArgs e)
        {
            // Binding is skipped in the designer.
            if (DesignMode) return;
            BindViewModel();
        }



        /// <summary>
        /// Runs once from Load; each lookup source is bound before the EditValue binding on the
        /// same editor.
        /// </summary>
        void BindViewModel()
        {
            var rowLookupManager = new Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager(_rowsLookupEdit.Properties);
            rowLookupManager.BindLookupEditSource(_viewModel.RowLookup);
            // The drop-down row count is set once here with 10, and again with the same value
            // whenever the lookup list changes.
            Garvanex.Controls.Helpers.LookupHelpers.UpdateRowCount(_rowsLookupEdit.Properties, 10);

            var columnLookupManager = new Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager(_columnsLookupEdit.Properties);
            columnLookupManager.BindLookupEditSource(_viewModel.ColumnLookup);
            Garvanex.Controls.Helpers.LookupHelpers.UpdateRowCount(_columnsLookupEdit.Properties, 10);

            // OnPropertyChanged writes to the view model on each change, not only on validation.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title,
                DataSourceUpdateMode.OnPropertyChanged);

            // The view-port maximum is for display only, so it gets a one-way binding.
            ControlBindings.AddOneWayBinding(_maxViewPorts, x => x.Text, _viewModel, x => x.MaximumViewPortCount, false);

            ControlBindings.AddBinding(_rowsLookupEdit, x => x.EditValue, _viewModel, x => x.RowCount,
                DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_columnsLookupEdit, x => x.EditValue, _viewModel, x => x.ColumnCount,
                DataSourceUpdateMode.OnPropertyChanged);

            // Each button is tied to a view model command.
            ControlBindings.AddCommandBinding(_add, _viewModel.AddCommand);
            ControlBindings.AddCommandBinding(_merge, _viewModel.MergeCommand);
            ControlBindings.AddCommandBinding(_remove, _viewModel.RemoveCommand);

            ControlBindings.AddOneWayBinding(_infoLabel, x => x.Text, _viewModel, x => x.SelectionText, false);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.OrganizationName, false);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.OrganizationImage, false);
            ControlBindings.AddCommandBinding(_organization.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeOrganizationCommand);
            // The organization picker is shown only when the Organizations feature is enabled. Its
            // bindings are still added when it is hidden.
            _organization.Visible = Globals.Features.Contains(Feature.Organizations);

            // These handlers are attached after the first row-count setup, so the drop-down row
            // counts follow later changes to the row and column lists.
            _viewModel.RowLookup.ListChanged += RowLookup_ListChanged;
            _viewModel.ColumnLookup.ListChanged += ColumnLookup_ListChanged;
        }

        void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            Garvanex.Controls.Helpers.LookupHelpers.UpdateRowCount(_columnsLookupEdit.Properties, 10);
        }

        void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            Garvanex.Controls.Helpers.LookupHelpers.UpdateRowCount(_rowsLookupEdit.Properties, 10);
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated: builds the controls, applies sizes and texts from the resource file,
        /// and suspends layout until all of them are placed. Edits made here by hand can be
        /// overwritten by the designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoWallDetailView));
            this._size = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._gridSizeTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._columnsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._rowsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._xLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._equals = new Garvanex.Controls.Controls.GarvanexLabel();
            this._maxViewPorts = new Garvanex.Controls.Controls.GarvanexLabel();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._flowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._organization = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._VideoWall = new Garvanex.Controls.VideoWall.GarvanexVideoWall();
            this._VideoWallPanel = new System.Windows.Forms.Panel();
            this._VideoWallLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._infoLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._add = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._remove = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._merge = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexPanel1 = new Garvanex.Controls.Controls.GarvanexPanel();
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._rightTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.GarvanexPropertyGridControl();
            this._propertiesLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._size.Panel.SuspendLayout();
            this._size.SuspendLayout();
            this._gridSizeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._flowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._organization.IconTextEditProperties)).BeginInit();
            this._VideoWallPanel.SuspendLayout();
            this._VideoWallLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexPanel1)).BeginInit();
            this.garvanexPanel1.SuspendLayout();
            this._rightTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._flowLayout);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            this.ScrollableControl.Controls.Add(this._VideoWallPanel);
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            this.ScrollableControl.Controls.SetChildIndex(this.Panel, 0);
            this.ScrollableControl.Controls.SetChildIndex(this._VideoWallPanel, 0);
            // 
            // _size
            // 
            resources.ApplyResources(this._size, "_size");
            this._size.Name = "_size";
            // 
            // _size.Panel
            // 
            resources.ApplyResources(this._size.Panel, "_size.Panel");
            this._size.Panel.Controls.Add(this._gridSizeTable);
            this._size.Panel.Name = "Panel";
            // 
            // _gridSizeTable
            // 
            resources.ApplyResources(this._gridSizeTable, "_gridSizeTable");
            this._gridSizeTable.Controls.Add(this._columnsLookupEdit, 2, 0);
            this._gridSizeTable.Controls.Add(this._rowsLookupEdit, 0, 0);
            this._gridSizeTable.Controls.Add(this._xLabel, 1, 0);
            this._gridSizeTable.Controls.Add(this._equals, 3, 0);
            this._gridSizeTable.Controls.Add(this._maxViewPorts, 4, 0);
            this._gridSizeTable.Name = "_gridSizeTable";
            // 
            // _columnsLookupEdit
            // 
            this._columnsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._columnsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonEdit;
            resources.ApplyResources(this._columnsLookupEdit, "_columnsLookupEdit");
            this._columnsLookupEdit.Name = "_columnsLookupEdit";
            this._columnsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_columnsLookupEdit.Properties.AutoHeight")));
            this._columnsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_columnsLookupEdit.Properties.Buttons"))))});
            // 
            // _rowsLookupEdit
            // 
            this._rowsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._rowsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonEdit;
            resources.ApplyResources(this._rowsLookupEdit, "_rowsLookupEdit");
            this._rowsLookupEdit.Name = "_rowsLookupEdit";
            this._rowsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_rowsLookupEdit.Properties.AutoHeight")));
            this._rowsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_rowsLookupEdit.Properties.Buttons"))))});
            // 
            // _xLabel
            // 
            this._xLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._xLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._xLabel, "_xLabel");
            this._xLabel.Name = "_xLabel";
            // 
            // _equals
            // 
            resources.ApplyResources(this._equals, "_equals");
            this._equals.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._equals.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._equals.Name = "_equals";
            // 
            // _maxViewPorts
            // 
            this._maxViewPorts.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._maxViewPorts.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._maxViewPorts, "_maxViewPorts");
            this._maxViewPorts.Name = "_maxViewPorts";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _flowLayout
            // 
            resources.ApplyResources(this._flowLayout, "_flowLayout");
            this._flowLayout.Controls.Add(this._title);
            this._flowLayout.Controls.Add(this._organization);
            this._flowLayout.Controls.Add(this._size);
            this._flowLayout.Name = "_flowLayout";
            // 
            // _organization
            // 
            resources.ApplyResources(this._organization, "_organization");
            this._organization.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._organization.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._organization.IconTextEditProperties.Image = null;
            this._organization.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._organization.IconTextEditProperties.ReadOnly = true;
            this._organization.IsButtonVisible = true;
            this._organization.Name = "_organization";
            // 
            // _VideoWall
            // 
            this._VideoWall.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_VideoWall.Appearance.BackColor")));
            this._VideoWall.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._VideoWall, "_VideoWall");
            this._VideoWall.Name = "_VideoWall";
            // 
            // _VideoWallPanel
            // 
            resources.ApplyResources(this._VideoWallPanel, "_VideoWallPanel");
            this._VideoWallPanel.Controls.Add(this._VideoWallLayout);
            this._VideoWallPanel.Name = "_VideoWallPanel";
            // 
            // _VideoWallLayout
            // 
            resources.ApplyResources(this._VideoWallLayout, "_VideoWallLayout");
            this._VideoWallLayout.Controls.Add(this._infoLabel, 3, 1);
            this._VideoWallLayout.Controls.Add(this._add, 0, 1);
            this._VideoWallLayout.Controls.Add(this._remove, 2, 1);
            this._VideoWallLayout.Controls.Add(this._merge, 1, 1);
            this._VideoWallLayout.Controls.Add(this.garvanexPanel1, 0, 0);
            this._VideoWallLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PageControl;
            this._VideoWallLayout.Name = "_VideoWallLayout";
            // 
            // _infoLabel
            // 
            this._infoLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonEdit;
            this._infoLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            resources.ApplyResources(this._infoLabel, "_infoLabel");
            this._infoLabel.Name = "_infoLabel";
            // 
            // _add
            // 
            resources.ApplyResources(this._add, "_add");
            this._add.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._add.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            this._add.Name = "_add";
            this._add.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _remove
            // 
            resources.ApplyResources(this._remove, "_remove");
            this._remove.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._remove.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            this._remove.Name = "_remove";
            this._remove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _merge
            // 
            resources.ApplyResources(this._merge, "_merge");
            this._merge.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._merge.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            this._merge.Name = "_merge";
            this._merge.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexPanel1
            // 
            this.garvanexPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._VideoWallLayout.SetColumnSpan(this.garvanexPanel1, 4);
            this.garvanexPanel1.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.garvanexPanel1.Controls.Add(this._VideoWall);
            this.garvanexPanel1.Controls.Add(this._splitter);
            this.garvanexPanel1.Controls.Add(this._rightTableLayout);
            resources.ApplyResources(this.garvanexPanel1, "garvanexPanel1");
            this.garvanexPanel1.Name = "garvanexPanel1";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _rightTableLayout
            // 
            resources.ApplyResources(this._rightTableLayout, "_rightTableLayout");
            this._rightTableLayout.Controls.Add(this._propertyGrid, 0, 1);
            this._rightTableLayout.Controls.Add(this._propertiesLabel, 0, 0);
            this._rightTableLayout.Name = "_rightTableLayout";
            // 
            // _propertyGrid
            // 
            this._propertyGrid.AutoGenerateRows = true;
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
            this._propertyGrid.OptionsView.AutoScaleBands = true;
            this._propertyGrid.OptionsView.FixedLineWidth = 1;
            this._propertyGrid.OptionsView.MinRowAutoHeight = 30;
            this._propertyGrid.OptionsView.ShowHorzLines = false;
            this._propertyGrid.OptionsView.ShowRootCategories = false;
            this._propertyGrid.OptionsView.ShowVertLines = false;
            // 
            // _propertiesLabel
            // 
            this._propertiesLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonEdit;
            this._propertiesLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            resources.ApplyResources(this._propertiesLabel, "_propertiesLabel");
            this._propertiesLabel.Name = "_propertiesLabel";
            // 
            // VideoWallDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoWallDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._size.Panel.ResumeLayout(false);
            this._size.Panel.PerformLayout();
            this._size.ResumeLayout(false);
            this._size.PerformLayout();
            this._gridSizeTable.ResumeLayout(false);
            this._gridSizeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._flowLayout.ResumeLayout(false);
            this._flowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._organization.IconTextEditProperties)).EndInit();
            this._VideoWallPanel.ResumeLayout(false);
            this._VideoWallPanel.PerformLayout();
            this._VideoWallLayout.ResumeLayout(false);
            this._VideoWallLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexPanel1)).EndInit();
            this.garvanexPanel1.ResumeLayout(false);
            this._rightTableLayout.ResumeLayout(false);
            this._rightTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GarvanexFlowLayoutPanel _flowLayout;
        private GarvanexTextBox _title;
        private GarvanexWrapper _size;
        /// <summary>
        /// Holds, left to right, the rows lookup, the x label, the columns lookup, the equals label
        /// and the view-port maximum, in columns 0 to 4.
        /// </summary>
        private GarvanexTableLayoutPanel _gridSizeTable;
        private GarvanexLookupEdit _columnsLookupEdit;
        private GarvanexLookupEdit _rowsLookupEdit;
        private GarvanexLabel _xLabel;
        private GarvanexLabel _equals;
        private GarvanexLabel _maxViewPorts;
        private Panel _VideoWallPanel;
        private GarvanexTableLayoutPanel _VideoWallLayout;
        private GarvanexVideoWall _VideoWall;
        private GarvanexSimpleButton _remove;
        private GarvanexSimpleButton _merge;
        private GarvanexLabel _infoLabel;
        private GarvanexSimpleButton _add;
        private GarvanexIconEditBox _organization;
        /// <summary>
        /// Spans all four layout columns and holds the wall, the splitter and the right-hand
        /// properties table.
        /// </summary>
        private GarvanexPanel garvanexPanel1;
        private GarvanexSplitterControl _splitter;
        private GarvanexTableLayoutPanel _rightTableLayout;
        private GarvanexPropertyGridControl _propertyGrid;
        private GarvanexLabel _propertiesLabel;
    }
}
