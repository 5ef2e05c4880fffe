using Garvanex.Controls.Grids.Heplers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    partial class UserTableView
    {
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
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
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 51);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(450, 138);
            this._grid.TabIndex = 0;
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
            this._topTable.AutoSize = true;
            this._topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(202, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(450, 50);
            this._topTable.TabIndex = 5;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Operative;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(379, 0);
            this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightActionLayout.Name = "_rightActionLayout";
            this._rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._rightActionLayout.Size = new System.Drawing.Size(71, 50);
            this._rightActionLayout.TabIndex = 1;
            this._rightActionLayout.WrapContents = false;
            // 
            // _delete
            // 
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Red;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Location = new System.Drawing.Point(15, 10);
            this._delete.Margin = new System.Windows.Forms.Padding(5);
            this._delete.MinimumSize = new System.Drawing.Size(0, 30);
            this._delete.Name = "_delete";
            this._delete.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._delete.Size = new System.Drawing.Size(41, 30);
            this._delete.TabIndex = 0;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._create);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Operative;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(133, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _create
            // 
            this._create.AutoSize = true;
            this._create.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._create.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.White;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._create.Location = new System.Drawing.Point(15, 10);
            this._create.Margin = new System.Windows.Forms.Padding(5);
            this._create.MinimumSize = new System.Drawing.Size(0, 30);
            this._create.Name = "_create";
            this._create.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._create.Size = new System.Drawing.Size(57, 30);
            this._create.TabIndex = 0;
            this._create.Text = "New";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelCaptionBlue;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Blue;
            this._caption.Location = new System.Drawing.Point(82, 10);
            this._caption.Margin = new System.Windows.Forms.Padding(5);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(36, 30);
            this._caption.TabIndex = 1;
            this._caption.Text = "Users";
            // 
            // _line1
            // 
            this._line1.AutoSize = true;
            this._line1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._line1.Dock = System.Windows.Forms.DockStyle.Top;
            this._line1.LineWidth = 1;
            this._line1.Location = new System.Drawing.Point(0, 50);
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this._line1.Size = new System.Drawing.Size(450, 1);
            this._line1.TabIndex = 7;
            // 
            // UserTableView
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line1);
            this.Controls.Add(this._topTable);
            this.Name = "UserTableView";
            this.Size = new System.Drawing.Size(450, 189);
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

        #endregion

        protected Controls.Grids.CustomGrid.GarvanexGridControl _grid;
        protected Controls.Grids.CustomGrid.GarvanexGridView _gridView;
        protected Controls.Layouts.GarvanexTableLayoutPanel _topTable;
        protected Controls.Layouts.GarvanexFlowLayoutPanel _rightActionLayout;
        protected Controls.Controls.GarvanexIconButton _delete;
        protected Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
        protected Controls.Controls.GarvanexSimpleButton _create;
        protected Controls.Controls.GarvanexLabel _caption;
        protected Controls.UserControls.GarvanexLine _line1;
    }
}
