using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Services;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Models;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail
{
    partial class DefaultDetailView<T>
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _flowLayoutPanel;
        private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;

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
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._flowLayoutPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.AutoSize = true;
            this.Panel.Controls.Add(this._flowLayoutPanel);
            this.Panel.Size = new System.Drawing.Size(420, 100);
            // 
            // ScrollableControl
            // 
            this.ScrollableControl.Size = new System.Drawing.Size(808, 499);
            // 
            // _titleDetailedTextbox
            // 
            this._titleDetailedTextbox.AutoSize = true;
            this._titleDetailedTextbox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._titleDetailedTextbox.Caption = "Title";
            this._titleDetailedTextbox.Description = "Title as seen by others";
            this._titleDetailedTextbox.Dock = DockStyle.Top;
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._titleDetailedTextbox.Location = new System.Drawing.Point(0, 0);
            this._titleDetailedTextbox.Margin = new System.Windows.Forms.Padding(0);
            this._titleDetailedTextbox.MinimumSize = new System.Drawing.Size(400, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            this._titleDetailedTextbox.Size = new System.Drawing.Size(400, 77);
            this._titleDetailedTextbox.TabIndex = 0;
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.AutoSize = true;
            this._flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._flowLayoutPanel.AutoScroll = true;
            this._flowLayoutPanel.Controls.Add(this._titleDetailedTextbox);
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this._flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this._flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(400, 80);
            this._flowLayoutPanel.TabIndex = 3;
            this._flowLayoutPanel.WrapContents = false;
            // 
            // DefaultDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "DefaultDetailView";
            this.Size = new System.Drawing.Size(808, 499);
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
