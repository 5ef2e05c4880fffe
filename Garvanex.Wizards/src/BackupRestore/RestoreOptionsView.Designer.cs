namespace Garvanex.Wizards.BackupRestore
{
    partial class RestoreOptionsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _configuration;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _audit;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _events;
        private Garvanex.Controls.UserControls.GarvanexMemoBox _description;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreOptionsView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._description = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._events = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._audit = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._configuration = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).BeginInit();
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
            this._table.Controls.Add(this._description, 1, 5);
            this._table.Controls.Add(this._events, 1, 4);
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._audit, 1, 3);
            this._table.Controls.Add(this._configuration, 1, 2);
            this._table.Name = "_table";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._table.SetColumnSpan(this._description, 2);
            this._description.MemoEditProperties.PreferredHeightLinesCount = 3;
            this._description.MemoEditProperties.ReadOnly = true;
            this._description.Name = "_description";
            // 
            // _events
            // 
            resources.ApplyResources(this._events, "_events");
            this._events.Checked = false;
            this._events.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._table.SetColumnSpan(this._events, 2);
            this._events.IsDescriptionVisible = true;
            this._events.Name = "_events";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.H2;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Title;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _audit
            // 
            resources.ApplyResources(this._audit, "_audit");
            this._audit.Checked = false;
            this._audit.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._table.SetColumnSpan(this._audit, 2);
            this._audit.IsDescriptionVisible = true;
            this._audit.Name = "_audit";
            // 
            // _configuration
            // 
            resources.ApplyResources(this._configuration, "_configuration");
            this._configuration.Checked = false;
            this._configuration.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._table.SetColumnSpan(this._configuration, 2);
            this._configuration.IsDescriptionVisible = true;
            this._configuration.Name = "_configuration";
            // 
            // RestoreOptionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsExitVisible = false;
            this.Name = "RestoreOptionsView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
