namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class WriteToApplicationLogActionDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteToApplicationLogActionDetailView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._logMessage = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._garvanexTableLayoutPanel1, 0);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._logMessage, 0, 2);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _logMessage
            // 
            resources.ApplyResources(this._logMessage, "_logMessage");
            this._logMessage.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._logMessage.Name = "_logMessage";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WriteToApplicationLogActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexMemoBox _logMessage;
    }
}
