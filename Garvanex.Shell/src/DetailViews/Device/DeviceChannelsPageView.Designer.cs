using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
	partial class DeviceChannelsPageView
	{
		private IContainer components = null;

        private GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private GarvanexLine _line;
        private GarvanexFlowLayoutPanel _leftActionLayout;
        private GarvanexLabel _caption;
        private GarvanexSimpleButton _detach;
        private GarvanexSimpleButton _attach;
        private GarvanexSimpleButton _default;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceChannelsPageView));
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._line = new Garvanex.Controls.UserControls.GarvanexLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._detach = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._attach = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._default = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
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
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.Controls.Add(this._detach);
            this._leftActionLayout.Controls.Add(this._attach);
            this._leftActionLayout.Controls.Add(this._default);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HeaderPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Header;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Header;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _detach
            // 
            resources.ApplyResources(this._detach, "_detach");
            this._detach.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultButton;
            this._detach.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._detach.Name = "_detach";
            // 
            // _attach
            // 
            resources.ApplyResources(this._attach, "_attach");
            this._attach.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultButton;
            this._attach.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._attach.Name = "_attach";
            // 
            // _default
            // 
            resources.ApplyResources(this._default, "_default");
            this._default.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultButton;
            this._default.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._default.Name = "_default";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "DeviceChannelsPageView";
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
