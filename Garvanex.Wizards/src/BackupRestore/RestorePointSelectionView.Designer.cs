namespace Garvanex.Wizards.BackupRestore
{
    partial class RestorePointSelectionView
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestorePointSelectionView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._file = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._folder = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._scanFolderPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._selectFolder = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._restorePointsTableView = new Garvanex.Wizards.BackupRestore.RestorePointsTableView();
            this._singleFilePanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._filename = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._scanFolderPanel.SuspendLayout();
            this._singleFilePanel.SuspendLayout();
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
            this._table.Controls.Add(this._file, 1, 3);
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._folder, 1, 2);
            this._table.Controls.Add(this._scanFolderPanel, 1, 4);
            this._table.Controls.Add(this._singleFilePanel, 1, 5);
            this._table.Name = "_table";
            // 
            // _file
            // 
            resources.ApplyResources(this._file, "_file");
            this._file.Checked = false;
            this._file.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._file, 2);
            this._file.IsDescriptionVisible = true;
            this._file.Name = "_file";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionView;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionView;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _folder
            // 
            resources.ApplyResources(this._folder, "_folder");
            this._folder.Checked = false;
            this._folder.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this._table.SetColumnSpan(this._folder, 2);
            this._folder.IsDescriptionVisible = true;
            this._folder.Name = "_folder";
            // 
            // _scanFolderPanel
            // 
            resources.ApplyResources(this._scanFolderPanel, "_scanFolderPanel");
            this._table.SetColumnSpan(this._scanFolderPanel, 2);
            this._scanFolderPanel.Controls.Add(this._selectFolder, 0, 0);
            this._scanFolderPanel.Controls.Add(this._restorePointsTableView, 0, 1);
            this._scanFolderPanel.Name = "_scanFolderPanel";
            // 
            // _selectFolder
            // 
            resources.ApplyResources(this._selectFolder, "_selectFolder");
            this._selectFolder.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._selectFolder.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._selectFolder.IsButtonVisible = true;
            this._selectFolder.Name = "_selectFolder";
            // 
            // _restorePointsTableView
            // 
            resources.ApplyResources(this._restorePointsTableView, "_restorePointsTableView");
            this._restorePointsTableView.Name = "_restorePointsTableView";
            // 
            // _singleFilePanel
            // 
            resources.ApplyResources(this._singleFilePanel, "_singleFilePanel");
            this._table.SetColumnSpan(this._singleFilePanel, 2);
            this._singleFilePanel.Controls.Add(this._filename, 0, 0);
            this._singleFilePanel.Name = "_singleFilePanel";
            // 
            // _filename
            // 
            resources.ApplyResources(this._filename, "_filename");
            this._filename.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._filename.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._filename.IsButtonVisible = true;
            this._filename.Name = "_filename";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsExitVisible = false;
            this.Name = "RestorePointSelectionView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._scanFolderPanel.ResumeLayout(false);
            this._singleFilePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _folder;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _file;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _selectFolder;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _scanFolderPanel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _singleFilePanel;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _filename;
        private RestorePointsTableView _restorePointsTableView;
    }
}
