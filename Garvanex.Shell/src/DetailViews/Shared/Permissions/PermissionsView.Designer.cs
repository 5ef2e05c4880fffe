namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
	using System.Windows.Forms;

	using Garvanex.Controls.Editors;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.Common;

	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Views.Grid;

	partial class PermissionsView
	{
		#region Windows Forms Designer Generated Code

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

		/// <summary> 
		///  Required method for Designer support - do not modify 
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsView));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.line5 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line4 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line3 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._availableResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
            this._assignedResourcesGrid = new Garvanex.Shell.Views.Common.ResourceGridControl();
            this.line2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._verbsGrid = new Garvanex.Shell.Views.Common.CheckedGridControlWithButtons();
            this._leftHeading = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this._rightHeading = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.line5, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.line4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.line3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._availableResourcesGrid, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this._assignedResourcesGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.line2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.line1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._verbsGrid, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._leftHeading, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightHeading, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWidth = 1;
            this.line5.Name = "line5";
            this.line5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWidth = 1;
            this.line4.Name = "line4";
            this.line4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWidth = 1;
            this.line3.Name = "line3";
            this.line3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _availableResourcesGrid
            // 
            resources.ApplyResources(this._availableResourcesGrid, "_availableResourcesGrid");
            this._availableResourcesGrid.Name = "_availableResourcesGrid";
            // 
            // _assignedResourcesGrid
            // 
            resources.ApplyResources(this._assignedResourcesGrid, "_assignedResourcesGrid");
            this._assignedResourcesGrid.Name = "_assignedResourcesGrid";
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.tableLayoutPanel1.SetColumnSpan(this.line2, 5);
            this.line2.LineWidth = 1;
            this.line2.Name = "line2";
            this.line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWidth = 1;
            this.line1.Name = "line1";
            this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _verbsGrid
            // 
            resources.ApplyResources(this._verbsGrid, "_verbsGrid");
            this._verbsGrid.Name = "_verbsGrid";
            // 
            // _leftHeading
            // 
            resources.ApplyResources(this._leftHeading, "_leftHeading");
            this._leftHeading.IsLineVisible = false;
            this._leftHeading.Name = "_leftHeading";
            // 
            // _rightHeading
            // 
            resources.ApplyResources(this._rightHeading, "_rightHeading");
            this._rightHeading.IsLineVisible = false;
            this._rightHeading.Name = "_rightHeading";
            // 
            // PermissionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PermissionsView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		private GarvanexTableLayoutPanel tableLayoutPanel1;
		private ResourceGridControl _availableResourcesGrid;
		private ResourceGridControl _assignedResourcesGrid;
		private GarvanexLine line2;
        private GarvanexLine line5;
        private GarvanexLine line4;
        private GarvanexLine line3;
        private GarvanexLine line1;
        private CheckedGridControlWithButtons _verbsGrid;
        protected GarvanexHeading2 _leftHeading;
        protected GarvanexHeading2 _rightHeading;
		#endregion
	}
}
