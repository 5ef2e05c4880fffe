/*
 * Hosts an editor for a grid of cells drawn over a video panel, with the row and column counts
 * picked from two lookup editors. BindViewModel two-way binds those editors to the view model's
 * RowCount and ColumnCount. It builds an ExclusionGridController on the _grid panel and hands it
 * to a MotionExclusionGridManager, then loads the view model's grid data into the controller.
 * Count changes come back through PropertyChanged and resize the controller, and edits from the
 * controller set the view model's changed flag. BindViewModel must run before UnbindViewModel,
 * which disposes the manager and controller it creates.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.D2D;
    using Garvanex.D2D.ExclusionGrid;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Helpers.Rendering;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Dialog view whose ViewModel is cast to MotionExclusionGridDialogViewModel throughout, so any
    /// other view model type fails at the first cast.
    /// </summary>
    public class MotionExclusionGridView: GarvanexXtraView, IDialogView
    {
        /// <summary>
        /// Null until BindViewModel runs; disposed in UnbindViewModel.
        /// </summary>
        private VideoHostManager _videoHostManager;
        /// <summary>
        /// Wraps the _grid panel as its event source and is passed into the manager, so both act on
        /// the same panel.
        /// </summary>
        private ExclusionGridController _controller;
        #region Designer support

        private System.ComponentModel.IContainer components = null;
        GarvanexViewHeaderControl _header;
        GarvanexViewFooterControl garvanexViewFooterControl1;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _ok;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private GarvanexWrapper _size;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _gridSizeTable;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _columnsLookupEdit;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _rowsLookupEdit;
        private Garvanex.Controls.Controls.GarvanexLabel _xLabel;
        private GarvanexCheckEdit _motion;
        private GarvanexCheckEdit _aspect;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
        private Panel _grid;
        #endregion
        
        #region ctors...

        /// <summary>
        /// ViewModelType names the same dialog view model type that the casts below expect.
        /// </summary>
        public MotionExclusionGridView()
        {
            this.InitializeComponent ();
            this.ViewModelType = typeof(MotionExclusionGridDialogViewModel);
            LookupHelpers.FormatForLookupEntry(_rowsLookupEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_columnsLookupEdit.Properties);
            // No CheckedChanged handler is attached yet, so nothing runs here; BindViewModel later
            // pushes these true values to the manager directly.
            _aspect.Checked = true;
            _motion.Checked = true;
        }

        #endregion

        #region public properties...

        /// <summary>
        /// Throws if ViewModel is null or of another type, so use it only once a view model is set.
        /// </summary>
        public MotionExclusionGridViewModel MotionExclusionGridViewModel { get { return ((MotionExclusionGridDialogViewModel)ViewModel).ViewModel; } }
        
        #endregion

        #region public methods...

        #endregion

        #region protected methods...

        #region Dependency binding

        /// <summary>
        /// Order matters: the controller is built before the manager that takes it, and SetData
        /// runs before DataUpdated is subscribed.
        /// </summary>
        protected override void BindViewModel()
        {
            var rowLookups = new LookupHelpers.RepositoryItemLookUpEditManager(_rowsLookupEdit.Properties);
            rowLookups.BindLookupEditSource(this.MotionExclusionGridViewModel.RowLookup);
            LookupHelpers.UpdateRowCount(_rowsLookupEdit.Properties, 10);
            var colLookups = new LookupHelpers.RepositoryItemLookUpEditManager(_columnsLookupEdit.Properties);
            colLookups.BindLookupEditSource(this.MotionExclusionGridViewModel.ColumnLookup);
            LookupHelpers.UpdateRowCount(_columnsLookupEdit.Properties, 10);
            // OnPropertyChanged writes the picked value to the model as soon as the selection
            // changes, which triggers the resize handler attached further down.
            this.ControlBindings.AddBinding(_rowsLookupEdit, x => x.EditValue, this.MotionExclusionGridViewModel, x => x.RowCount, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(_columnsLookupEdit, x => x.EditValue, this.MotionExclusionGridViewModel, x => x.ColumnCount, DataSourceUpdateMode.OnPropertyChanged);
            // The lookup lists can change after binding, so these handlers reapply UpdateRowCount
            // with the same value of 10.
            this.MotionExclusionGridViewModel.RowLookup.ListChanged += RowLookup_ListChanged;
            this.MotionExclusionGridViewModel.ColumnLookup.ListChanged += ColumnLookup_ListChanged;
            this.ControlBindings.AddCommandBinding(_ok, ((MotionExclusionGridDialogViewModel)ViewModel).OkCommand, BindingOptions.VisibleEnabled);
            this.ControlBindings.AddCommandBinding(_cancel, ((MotionExclusionGridDialogViewModel)ViewModel).CancelCommand, BindingOptions.VisibleEnabled);
            this.ControlBindings.AddCommandBinding(_apply, ((MotionExclusionGridDialogViewModel)ViewModel).ApplyCommand, BindingOptions.VisibleEnabled);
            _controller = new ExclusionGridController(new WfUiEventSource(_grid));
            _videoHostManager = new MotionExclusionGridManager(_grid, this.MotionExclusionGridViewModel.VideoSource, _controller);
            // Initialize runs before the check box settings are applied to the manager and its
            // ViewPortSource.
            _videoHostManager.Initialize();
            this.MotionExclusionGridViewModel.PropertyChanged += MotionExclusionGridViewModel_PropertyChanged;
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
            _videoHostManager.ViewPortSource.MotionDrawing = _motion.Checked;
            // DataUpdated is attached only after this call, so an update raised while loading the
            // initial data does not mark the view model changed.
            _controller.SetData(this.MotionExclusionGridViewModel.ExclusionGridData);
            _controller.DataUpdated += ExclusionGridController_DataUpdated;
            _motion.CheckedChanged += _motion_CheckedChanged;
            _aspect.CheckedChanged += _aspect_CheckedChanged;
            // With no channel both check boxes are hidden, but their initial true values were
            // already applied above.
            _motion.Visible = this.MotionExclusionGridViewModel.VideoSource.Channel != null;
            _aspect.Visible = this.MotionExclusionGridViewModel.VideoSource.Channel != null;
            _grid.Click += _grid_Click;
        }

        void ExclusionGridController_DataUpdated(object sender, EventArgs e)
        {
            // Only ever sets the flag to true; nothing in this view clears it.
            this.MotionExclusionGridViewModel.SetIsChanged(true);
        }

        void _grid_Click(object sender, EventArgs e)
        {
            // Clicking the panel gives it keyboard focus, which it would not otherwise take from a
            // click.
            _grid.Focus();
        }

        void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
        }

        void _motion_CheckedChanged(object sender, EventArgs e)
        {
            _videoHostManager.ViewPortSource.MotionDrawing = _motion.Checked;
        }

        void MotionExclusionGridViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Both branches make the same call, with columns first and rows second. For example,
            // RowCount going from 4 to 6 with 8 columns calls Resize(8, 6). The return only skips
            // the second comparison.
            if (e.PropertyName == Infrastructure.Utililities.ReflectionHelpers.GetPropertyName<MotionExclusionGridViewModel, int>(x => x.RowCount))
            {
                _controller.Resize(this.MotionExclusionGridViewModel.ColumnCount, this.MotionExclusionGridViewModel.RowCount);
                return;
            }
            if (e.PropertyName == Infrastructure.Utililities.ReflectionHelpers.GetPropertyName<MotionExclusionGridViewModel, int>(x => x.ColumnCount))
            {
                _controller.Resize(this.MotionExclusionGridViewModel.ColumnCount, this.MotionExclusionGridViewModel.RowCount);
            }
        }

        /// <summary>
        /// Detaches the view model and lookup list events, then disposes the manager before the
        /// controller it was given.
        /// </summary>
        protected override void UnbindViewModel()
        {
            this.MotionExclusionGridViewModel.RowLookup.ListChanged -= RowLookup_ListChanged;
            this.MotionExclusionGridViewModel.ColumnLookup.ListChanged -= ColumnLookup_ListChanged;
            this.MotionExclusionGridViewModel.PropertyChanged -= MotionExclusionGridViewModel_PropertyChanged;
            _videoHostManager.Dispose();
            _controller.Dispose();
        }

        void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Reapplies the same value of 10 used in BindViewModel whenever the column list
            // changes.
            LookupHelpers.UpdateRowCount(this._columnsLookupEdit.Properties, 10);
        }

        void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(this._rowsLookupEdit.Properties, 10);
        }

        #endregion

        #region Implementation of IDialogView

        /// <summary>
        /// Casts ViewModel on every read, so it requires the view model to implement
        /// IDialogViewModel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            // With null here, no accept button is offered, and OK works only through its command
            // binding.
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            // Likewise no cancel button is offered; Cancel works only through its command binding.
            get { return null; }
        }

        #endregion

        #region Disposal...

        /// <summary>
        /// Disposes only the designer container; the controller and video host manager are released
        /// in UnbindViewModel, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code


        #endregion
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionExclusionGridView));
            this._size = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._gridSizeTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._columnsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._rowsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._xLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexViewFooterControl1 = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._motion = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._aspect = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._grid = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._size.Panel.SuspendLayout();
            this._size.SuspendLayout();
            this._gridSizeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).BeginInit();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._motion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _size
            // 
            resources.ApplyResources(this._size, "_size");
            this._table.SetColumnSpan(this._size, 2);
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
            this._gridSizeTable.Name = "_gridSizeTable";
            // 
            // _columnsLookupEdit
            // 
            this._columnsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LookupEdit;
            this._columnsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Normal;
            resources.ApplyResources(this._columnsLookupEdit, "_columnsLookupEdit");
            this._columnsLookupEdit.Name = "_columnsLookupEdit";
            this._columnsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_columnsLookupEdit.Properties.AutoHeight")));
            this._columnsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_columnsLookupEdit.Properties.Buttons"))))});
            // 
            // _rowsLookupEdit
            // 
            this._rowsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LookupEdit;
            this._rowsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Normal;
            resources.ApplyResources(this._rowsLookupEdit, "_rowsLookupEdit");
            this._rowsLookupEdit.Name = "_rowsLookupEdit";
            this._rowsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_rowsLookupEdit.Properties.AutoHeight")));
            this._rowsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_rowsLookupEdit.Properties.Buttons"))))});
            // 
            // _xLabel
            // 
            this._xLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LookupEdit;
            this._xLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Alternate;
            resources.ApplyResources(this._xLabel, "_xLabel");
            this._xLabel.Name = "_xLabel";
            // 
            // garvanexViewFooterControl1
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1, "garvanexViewFooterControl1");
            this.garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            // 
            // garvanexViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Command;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.List;
            this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Night_List;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.List;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Night_List;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.List;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Night_List;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Name = "_commandPanel";
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._motion, 1, 2);
            this._table.Controls.Add(this._size, 0, 0);
            this._table.Controls.Add(this._aspect, 0, 2);
            this._table.Controls.Add(this._grid, 0, 1);
            this._table.Name = "_table";
            // 
            // _motion
            // 
            this._motion.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LookupEdit;
            resources.ApplyResources(this._motion, "_motion");
            this._motion.Name = "_motion";
            this._motion.Properties.AutoWidth = true;
            this._motion.Properties.Caption = resources.GetString("_motion.Properties.Caption");
            // 
            // _aspect
            // 
            this._aspect.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LookupEdit;
            resources.ApplyResources(this._aspect, "_aspect");
            this._aspect.Name = "_aspect";
            this._aspect.Properties.AutoWidth = true;
            this._aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            // 
            // _grid
            // 
            this._table.SetColumnSpan(this._grid, 2);
            resources.ApplyResources(this._grid, "_grid");
            this._grid.Name = "_grid";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Page;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Controls.Add(this._header);
            this.Name = "MotionExclusionGridView";
            this._size.Panel.ResumeLayout(false);
            this._size.Panel.PerformLayout();
            this._size.ResumeLayout(false);
            this._size.PerformLayout();
            this._gridSizeTable.ResumeLayout(false);
            this._gridSizeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).EndInit();
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._motion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
