namespace Garvanex.Shell.Views.BulkEdit.Device
{
    partial class Device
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Device));
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._model = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._model, 0, 1);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            // 
            // _model
            // 
            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditProperties.Image = null;
            this._model.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._model.IconTextEditProperties.NullText = resources.GetString("_model.IconTextEditProperties.NullText");
            this._model.IconTextEditProperties.ReadOnly = true;
            this._model.IconTextEditProperties.UseChangedBackColor = true;
            this._model.IsButtonVisible = true;
            this._model.Name = "_model";
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.NullText = resources.GetString("_server.IconTextEditProperties.NullText");
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IconTextEditProperties.UseChangedBackColor = true;
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            this._title.TextEditProperties.NullText = resources.GetString("_title.TextEditProperties.NullText");
            this._title.TextEditProperties.ReadOnly = true;
            this._title.TextEditProperties.UseChangedBackColor = true;
            // 
            // Device
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "DeviceView1";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _model;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    }
}
