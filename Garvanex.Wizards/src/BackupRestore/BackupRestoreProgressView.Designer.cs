namespace Garvanex.Wizards.BackupRestore
{
    partial class BackupRestoreProgressView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreProgressView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._progress = new Garvanex.Controls.Controls.GarvanexLabel();
            this._label = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._marqueeProgress = new Garvanex.Controls.Controls.GarvanexMarqueeProgressbar();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgress.Properties)).BeginInit();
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
            this._table.Controls.Add(this._description, 1, 2);
            this._table.Controls.Add(this._progress, 1, 5);
            this._table.Controls.Add(this._label, 1, 3);
            this._table.Controls.Add(this._marqueeProgress, 1, 4);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionView;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionView;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._table.SetColumnSpan(this._description, 2);
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Value;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ReadOnly;
            this._description.Name = "_description";
            // 
            // _progress
            // 
            this._progress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._progress, "_progress");
            this._table.SetColumnSpan(this._progress, 2);
            this._progress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionView;
            this._progress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionView;
            this._progress.Name = "_progress";
            // 
            // _label
            // 
            resources.ApplyResources(this._label, "_label");
            this._table.SetColumnSpan(this._label, 2);
            this._label.Name = "_label";
            // 
            // _marqueeProgress
            // 
            this._table.SetColumnSpan(this._marqueeProgress, 2);
            this._marqueeProgress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Value;
            this._marqueeProgress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ReadOnly;
            resources.ApplyResources(this._marqueeProgress, "_marqueeProgress");
            this._marqueeProgress.Name = "_marqueeProgress";
            this._marqueeProgress.Properties.ShowTitle = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsExitVisible = false;
            this.IsPreviousVisible = false;
            this.Name = "BackupRestoreProgressView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexLabel _description;
        private Garvanex.Controls.Controls.GarvanexLabel _progress;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _label;
        private Garvanex.Controls.Controls.GarvanexMarqueeProgressbar _marqueeProgress;
    }
}
