namespace Garvanex.Shell.Views.DetailViews.Action {
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class PopupObjectActionDetailView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Action.PopupObjectActionDetailView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._screenIndex = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._videoWall = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._table);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._table, 0);
            // 
            // ScrollableControl
            // 
            this.ScrollableControl.Control = this.Panel;
            this.ScrollableControl.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._screenIndex, 0, 3);
            this._table.Controls.Add(this._videoWall, 0, 2);
            this._table.Controls.Add(this._target, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            // 
            // _screenIndex
            // 
            resources.ApplyResources(this._screenIndex, "_screenIndex");
            this._screenIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._screenIndex.Name = "_screenIndex";
            // 
            // _videoWall
            // 
            resources.ApplyResources(this._videoWall, "_videoWall");
            this._videoWall.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._videoWall.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._videoWall.IsButtonVisible = true;
            this._videoWall.Name = "_videoWall";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PopupObjectActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _videoWall;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _screenIndex;

    }
}
