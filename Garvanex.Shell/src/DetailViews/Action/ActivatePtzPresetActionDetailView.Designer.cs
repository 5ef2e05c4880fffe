using Garvanex.Data.Localization;
namespace Garvanex.Shell.Views.DetailViews.Action
{
  partial class ActivatePtzPresetActionDetailView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
    private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
    private Garvanex.Controls.UserControls.GarvanexLookupEditBox _ptz;
    private Garvanex.Controls.Controls.GarvanexSimpleButton _reload;
    private Garvanex.Controls.UserControls.GarvanexLookupEditBox _ptzPriority;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivatePtzPresetActionDetailView));
      this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._ptzPriority = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
      this._reload = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
      this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._ptz = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
      this.Panel.SuspendLayout();
      this.ScrollableControl.SuspendLayout();
      this._garvanexTableLayoutPanel1.SuspendLayout();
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
      this._garvanexTableLayoutPanel1.Controls.Add(this._ptzPriority, 0, 2);
      this._garvanexTableLayoutPanel1.Controls.Add(this._reload, 0, 4);
      this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 1);
      this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
      this._garvanexTableLayoutPanel1.Controls.Add(this._ptz, 0, 3);
      this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
      // 
      // _ptzPriority
      // 
      resources.ApplyResources(this._ptzPriority, "_ptzPriority");
      this._ptzPriority.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._ptzPriority.Name = "_ptzPriority";
      // 
      // _reload
      // 
      resources.ApplyResources(this._reload, "_reload");
      this._reload.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Link;
      this._reload.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Link;
      this._reload.Name = "_reload";
      this._reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _target
      // 
      resources.ApplyResources(this._target, "_target");
      this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
      this._target.IsButtonVisible = true;
      this._target.Name = "_target";
      // 
      // _title
      // 
      resources.ApplyResources(this._title, "_title");
      this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._title.Name = "_title";
      // 
      // _ptz
      // 
      resources.ApplyResources(this._ptz, "_ptz");
      this._ptz.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._ptz.Name = "_ptz";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ActivatePtzPresetActionDetailView";
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.ScrollableControl.ResumeLayout(false);
      this.ScrollableControl.PerformLayout();
      this._garvanexTableLayoutPanel1.ResumeLayout(false);
      this._garvanexTableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

  }
}
