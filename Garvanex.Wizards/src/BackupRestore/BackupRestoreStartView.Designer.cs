namespace Garvanex.Wizards.BackupRestore
{
    partial class BackupRestoreStartView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreStartView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._restore = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._backup = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._table);
            resources.ApplyResources(this._panel, "_panel");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._restore, 1, 3);
            this._table.Controls.Add(this._backup, 1, 2);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.WizardCaption;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _restore
            // 
            resources.ApplyResources(this._restore, "_restore");
            this._restore.Checked = false;
            this._restore.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._restore, 2);
            this._restore.IsDescriptionVisible = true;
            this._restore.Name = "_restore";
            // 
            // _backup
            // 
            resources.ApplyResources(this._backup, "_backup");
            this._backup.Checked = false;
            this._backup.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._backup, 2);
            this._backup.IsDescriptionVisible = true;
            this._backup.Name = "_backup";
            // 
            // BackupRestoreStartView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsExitVisible = false;
            this.IsPreviousVisible = false;
            this.Name = "BackupRestoreStartView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _backup;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _restore;
    }
}
