namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
  partial class ExternalServiceDetailView
  {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceDetailView));
      this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._externalServiceGroup = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
      this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
      this.Panel.SuspendLayout();
      this.ScrollableControl.SuspendLayout();
      this._innerTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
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
      this._innerTableLayoutPanel.Controls.Add(this._externalServiceGroup, 0, 1);
      this._innerTableLayoutPanel.Controls.Add(this._titleDetailedTextbox, 0, 0);
      this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
      // 
      // _externalServiceGroup
      // 
      resources.ApplyResources(this._externalServiceGroup, "_externalServiceGroup");
      this._externalServiceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._externalServiceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
      this._externalServiceGroup.IconTextEditProperties.Image = null;
      this._externalServiceGroup.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
      this._externalServiceGroup.IconTextEditProperties.ReadOnly = true;
      this._externalServiceGroup.IsButtonVisible = true;
      this._externalServiceGroup.Name = "_externalServiceGroup";
      // 
      // _titleDetailedTextbox
      // 
      resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
      this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ExternalServiceDetailView";
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.ScrollableControl.ResumeLayout(false);
      this.ScrollableControl.PerformLayout();
      this._innerTableLayoutPanel.ResumeLayout(false);
      this._innerTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
    private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
    private Garvanex.Controls.UserControls.GarvanexIconEditBox _externalServiceGroup;
  }
}
