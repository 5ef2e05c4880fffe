using Garvanex.Controls.Map;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    partial class MapMarkingDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapMarkingDetailView));
            this._mapEditor = new Controls.Map.GarvanexImageMapEditor();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._mapEditor);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            this.ScrollableControl.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _mapEditor
            // 
            resources.ApplyResources(this._mapEditor, "_mapEditor");
            this._mapEditor.Name = "_mapEditor";
            // 
            // MapMarkingDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "MapMarkingDetailView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GarvanexImageMapEditor _mapEditor;
    }
}
