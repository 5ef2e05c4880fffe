using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
	partial class UpgradeTasksTableView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeTasksTableView));
			this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
			this._topTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._rightActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._delete = new Garvanex.Controls.Controls.GarvanexIconButton();
			this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._download = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._install = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
			this._timer = new System.Windows.Forms.Timer(this.components);
			this._resetConfiguration = new Garvanex.Controls.Controls.GarvanexSimpleButton();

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
			this._rightActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonPanel;
			this._rightActionLayout.Name = "_rightActionLayout";
			this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
			this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
			this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
			this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
			this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InlineButton;
			this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CriticalStyle;
			this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
			this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
			this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._delete.Inflate = 0;
			this._delete.IsRounded = false;
			resources.ApplyResources(this._delete, "_delete");
			this._delete.Name = "_delete";
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._download);
			this._leftActionLayout.Controls.Add(this._install);
			this._leftActionLayout.Controls.Add(this._cancel);
			this._leftActionLayout.Controls.Add(this._resetConfiguration);

			this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonPanel;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _download
			// 
			resources.ApplyResources(this._download, "_download");
			this._download.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InlineButton;
			this._download.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AffirmativeStyleMinusBorder;
			this._download.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this._download.Name = "_download";
			// 
			// _install
			// 
			resources.ApplyResources(this._install, "_install");
			this._install.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InlineButton;
			this._install.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AffirmativeStyleMinusBorder;
			this._install.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this._install.Name = "_install";
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InlineButton;
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AffirmativeStyleMinusBorder;
			this._cancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this._cancel.Name = "_cancel";
			// 
			// _line1
			// 
			resources.ApplyResources(this._line1, "_line1");
			this._line1.LineWidth = 1;
			this._line1.Name = "_line1";
			this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _timer
			// 
			this._timer.Interval = 5000;
			// 
			// _resetConfiguration
			// 
			resources.ApplyResources(this._resetConfiguration, "_resetConfiguration");
			this._resetConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InlineButton;
			this._resetConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AffirmativeStyleMinusBorder;
			this._resetConfiguration.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this._resetConfiguration.Name = "_resetConfiguration";
			// 
			// UpgradeTasksTableView
			// 
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line1);
			this.Controls.Add(this._topTable);
			this.Name = "UpgradeTasksTableView";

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

		#endregion

		protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
		protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
		protected GarvanexTableLayoutPanel _topTable;
		protected GarvanexFlowLayoutPanel _rightActionLayout;
		protected GarvanexIconButton _delete;
		protected GarvanexFlowLayoutPanel _leftActionLayout;
		protected GarvanexSimpleButton _cancel;
		protected GarvanexLine _line1;
		protected GarvanexSimpleButton _download;
		private System.Windows.Forms.Timer _timer;
		protected GarvanexSimpleButton _install;
		protected GarvanexSimpleButton _resetConfiguration;



	}
}
