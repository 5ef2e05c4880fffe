namespace Garvanex.Shell.Views.DetailViews.Event
{
    partial class ScheduledEventDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduledEventDetailView));
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._leftFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._addProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._editProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._rightFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._removeProfileButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._eventType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
            this._source = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this.line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._gridCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._leftFlowLayout.SuspendLayout();
            this._rightFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this.garvanexLine2, 0, 6);
            this.Table.Controls.Add(this.tableLayoutPanel1, 0, 7);
            this.Table.Controls.Add(this._grid, 0, 5);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this.line1, 0, 4);
            this.Table.Controls.Add(this._gridCaption, 0, 3);
            this.Table.Name = "Table";
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = (int)(1);
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._leftFlowLayout, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightFlowLayout, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _leftFlowLayout
            // 
            resources.ApplyResources(this._leftFlowLayout, "_leftFlowLayout");
            this._leftFlowLayout.Controls.Add(this._addProfileButton);
            this._leftFlowLayout.Controls.Add(this._editProfileButton);
            this._leftFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HorizontalFlowLayoutPanel;
            this._leftFlowLayout.Name = "_leftFlowLayout";
            // 
            // _addProfileButton
            // 
            resources.ApplyResources(this._addProfileButton, "_addProfileButton");
            this._addProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._addProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalFlow;
            this._addProfileButton.Name = "_addProfileButton";
            this._addProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _editProfileButton
            // 
            resources.ApplyResources(this._editProfileButton, "_editProfileButton");
            this._editProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._editProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalFlow;
            this._editProfileButton.Name = "_editProfileButton";
            this._editProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _rightFlowLayout
            // 
            resources.ApplyResources(this._rightFlowLayout, "_rightFlowLayout");
            this._rightFlowLayout.Controls.Add(this._removeProfileButton);
            this._rightFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HorizontalFlowLayoutPanel;
            this._rightFlowLayout.Name = "_rightFlowLayout";
            // 
            // _removeProfileButton
            // 
            resources.ApplyResources(this._removeProfileButton, "_removeProfileButton");
            this._removeProfileButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._removeProfileButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HorizontalFlow;
            this._removeProfileButton.Name = "_removeProfileButton";
            this._removeProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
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
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.Name = "_eventType";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWidth = (int)(1);
            this.line1.Name = "line1";
            this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _gridCaption
            // 
            this._gridCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._gridCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.VerticalFlow;
            resources.ApplyResources(this._gridCaption, "_gridCaption");
            this._gridCaption.Name = "_gridCaption";
            // 
            // Scrollable
            // 
            this.Scrollable.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BindMinimumSizeToParent = true;
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // ScheduledEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ScheduledEventDetailView";
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._leftFlowLayout.ResumeLayout(false);
            this._leftFlowLayout.PerformLayout();
            this._rightFlowLayout.ResumeLayout(false);
            this._rightFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _source;
        private Garvanex.Controls.Controls.GarvanexScrollableControl Scrollable;
        private Garvanex.Controls.Controls.GarvanexPanel Panel;
        protected Garvanex.Controls.UserControls.GarvanexImageComboBox _eventType;
        private Garvanex.Controls.Controls.GarvanexLabel _gridCaption;
        private Garvanex.Controls.UserControls.GarvanexLine line1;
        private Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _addProfileButton;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _editProfileButton;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _rightFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _removeProfileButton;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine2;
    }
}
