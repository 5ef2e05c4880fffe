using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	partial class ListView
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			this._leftActionLayout = new GarvanexFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this._line = new Garvanex.Controls.UserControls.GarvanexLine();
			this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
			this._leftActionLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _leftActionLayout
			// 
			this._leftActionLayout.AutoSize = true;
			this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatBackground;
			this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
			this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
			this._leftActionLayout.Name = "_leftActionLayout";
			this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this._leftActionLayout.Size = new System.Drawing.Size(352, 50);
			this._leftActionLayout.TabIndex = 11;
			this._leftActionLayout.WrapContents = false;
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelCaption;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController9;
			this._caption.Location = new System.Drawing.Point(15, 10);
			this._caption.Margin = new System.Windows.Forms.Padding(5);
			this._caption.MinimumSize = new System.Drawing.Size(0, 30);
			this._caption.Name = "_caption";
			this._caption.Size = new System.Drawing.Size(56, 30);
			this._caption.TabIndex = 1;
			this._caption.Text = "_caption";
			// 
			// _line
			// 
			this._line.AutoSize = true;
			this._line.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._line.Dock = System.Windows.Forms.DockStyle.Top;
			this._line.LineWidth = 1;
			this._line.Location = new System.Drawing.Point(0, 50);
			this._line.Name = "_line";
			this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			this._line.Size = new System.Drawing.Size(352, 1);
			this._line.TabIndex = 12;
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grid.Location = new System.Drawing.Point(0, 51);
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.Size = new System.Drawing.Size(352, 171);
			this._grid.TabIndex = 13;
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
			// ListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "ListView";
			this.Size = new System.Drawing.Size(352, 222);
			this._leftActionLayout.ResumeLayout(false);
			this._leftActionLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
		private Garvanex.Controls.Controls.GarvanexLabel _caption;
		private Garvanex.Controls.UserControls.GarvanexLine _line;
		private Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
		private Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
	}
}
