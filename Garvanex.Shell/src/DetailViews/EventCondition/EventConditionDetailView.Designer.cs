using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    partial class EventConditionDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventConditionDetailView));
            this._innerTableLayoutPanel = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._defaultState = new Controls.UserControls.GarvanexLookupEditBox();
            this._serverEdit = new Controls.UserControls.GarvanexIconEditBox();
            this._titleDetailedTextbox = new Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._defaultState, 0, 2);
            this._innerTableLayoutPanel.Controls.Add(this._serverEdit, 0, 1);
            this._innerTableLayoutPanel.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _defaultState
            // 
            resources.ApplyResources(this._defaultState, "_defaultState");
            this._defaultState.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._defaultState.Name = "_defaultState";
            // 
            // _serverEdit
            // 
            resources.ApplyResources(this._serverEdit, "_serverEdit");
            this._serverEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._serverEdit.IsButtonVisible = true;
            this._serverEdit.Name = "_serverEdit";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // EventConditionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EventConditionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
        private Controls.UserControls.GarvanexIconEditBox _serverEdit;
        private Controls.UserControls.GarvanexLookupEditBox _defaultState;
    }
}
