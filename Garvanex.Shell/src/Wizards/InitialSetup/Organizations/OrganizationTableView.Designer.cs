using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    partial class OrganizationTableView
    {
        #region [Auto Generated Code]




        protected readonly GridViewHandler GridViewHandler;
        protected readonly GridViewBinder GridViewBinder;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizationTableView));
            this._grid = new GarvanexGridControl();
            this._gridView = new GarvanexGridView();
            this._topTable = new GarvanexTableLayoutPanel();
            this._rightActionLayout = new GarvanexFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.GarvanexIconButton();
            this._leftActionLayout = new GarvanexFlowLayoutPanel();
            this._create = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._line1 = new GarvanexLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            resources.ApplyResources(this._grid, "_grid");
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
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
            this._rightActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel2;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonLinkBlue;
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
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel2;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._create.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonLinkCyan;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Gray2Label;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Header;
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
            // OrganizationTableView
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line1);
            this.Controls.Add(this._topTable);
            this.Name = "OrganizationTableView";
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

        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
        protected Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _create;
        protected Garvanex.Controls.Controls.GarvanexLabel _caption;
        protected Garvanex.Controls.UserControls.GarvanexLine _line1;
        protected Garvanex.Controls.Controls.GarvanexIconButton _delete;
        #endregion

        #endregion [Auto Generated Code]
    }
}
