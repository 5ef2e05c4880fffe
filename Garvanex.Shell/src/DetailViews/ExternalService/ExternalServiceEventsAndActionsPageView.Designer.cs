namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
	public partial class ExternalServiceEventsAndActionsPageView
	{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceEventsAndActionsPageView));
			this._eventsGridView = new Controls.Grids.CustomGrid.GarvanexGridView();
			this._eventsGrid = new Controls.Grids.CustomGrid.GarvanexGridControl();
			this._table = new Controls.Layouts.GarvanexTableLayoutPanel();
			this._actionsGrid = new Controls.Grids.CustomGrid.GarvanexGridControl();
			this._actionsGridView = new Controls.Grids.CustomGrid.GarvanexGridView();
			this._verticalLine = new Controls.UserControls.GarvanexLine();
			this._eventsHeading = new Controls.UserControls.GarvanexHeading2();
			this._actions = new Controls.UserControls.GarvanexHeading2();
			((System.ComponentModel.ISupportInitialize)(this._eventsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._eventsGrid)).BeginInit();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._actionsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._actionsGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _eventsGridView
			// 
			this._eventsGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._eventsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._eventsGridView.GridControl = this._eventsGrid;
			this._eventsGridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._eventsGridView.IsGroupHotTrackEnabled = true;
			this._eventsGridView.IsHotTrackEnabled = true;
			this._eventsGridView.MinRowHeight = 0;
			this._eventsGridView.Name = "_eventsGridView";
			// 
			// _eventsGrid
			// 
			this._eventsGrid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._eventsGrid, "_eventsGrid");
			this._eventsGrid.MainView = this._eventsGridView;
			this._eventsGrid.Name = "_eventsGrid";
			this._eventsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._eventsGridView});
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._eventsGrid, 0, 1);
			this._table.Controls.Add(this._actionsGrid, 2, 1);
			this._table.Controls.Add(this._verticalLine, 1, 0);
			this._table.Controls.Add(this._eventsHeading, 0, 0);
			this._table.Controls.Add(this._actions, 2, 0);
			this._table.Name = "_table";
			// 
			// _actionsGrid
			// 
			this._actionsGrid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._actionsGrid, "_actionsGrid");
			this._actionsGrid.MainView = this._actionsGridView;
			this._actionsGrid.Name = "_actionsGrid";
			this._actionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._actionsGridView});
			// 
			// _actionsGridView
			// 
			this._actionsGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._actionsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._actionsGridView.GridControl = this._actionsGrid;
			this._actionsGridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._actionsGridView.IsGroupHotTrackEnabled = true;
			this._actionsGridView.IsHotTrackEnabled = true;
			this._actionsGridView.MinRowHeight = 0;
			this._actionsGridView.Name = "_actionsGridView";
			// 
			// _verticalLine
			// 
			resources.ApplyResources(this._verticalLine, "_verticalLine");
			this._verticalLine.LineWidth = 1;
			this._verticalLine.Name = "_verticalLine";
			this._verticalLine.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
			this._table.SetRowSpan(this._verticalLine, 2);
			// 
			// _eventsHeading
			// 
			resources.ApplyResources(this._eventsHeading, "_eventsHeading");
			this._eventsHeading.Name = "_eventsHeading";
			// 
			// _actions
			// 
			resources.ApplyResources(this._actions, "_actions");
			this._actions.Name = "_actions";
			// 
			// ExternalServiceEventsAndActionsPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "ExternalServiceEventsAndActionsPageView";
			((System.ComponentModel.ISupportInitialize)(this._eventsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._eventsGrid)).EndInit();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._actionsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._actionsGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Controls.Grids.CustomGrid.GarvanexGridControl _eventsGrid;
		private Controls.Grids.CustomGrid.GarvanexGridView _eventsGridView;
		private Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Controls.Grids.CustomGrid.GarvanexGridControl _actionsGrid;
		private Controls.Grids.CustomGrid.GarvanexGridView _actionsGridView;
		private Controls.UserControls.GarvanexLine _verticalLine;
		private Controls.UserControls.GarvanexHeading2 _eventsHeading;
		private Controls.UserControls.GarvanexHeading2 _actions;
	}
}
