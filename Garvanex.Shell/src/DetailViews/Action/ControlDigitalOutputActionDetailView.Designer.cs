namespace Garvanex.Shell.Views.DetailViews.Action
{
  partial class ControlDigitalOutputActionDetailView
  {
    /// <summary>
    /// Требуется переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором представлений (реализация IView)

    /// <summary>
    /// Обязательный метод для поддержки конструктора - не изменяйте
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDigitalOutputActionDetailView));
      this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._mode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
      this._reload = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
      this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._output = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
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
      this._garvanexTableLayoutPanel1.Controls.Add(this._mode, 0, 3);
      this._garvanexTableLayoutPanel1.Controls.Add(this._reload, 0, 4);
      this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 1);
      this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
      this._garvanexTableLayoutPanel1.Controls.Add(this._output, 0, 2);
      this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
      // 
      // _mode
      // 
      resources.ApplyResources(this._mode, "_mode");
      this._mode.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._mode.Name = "_mode";
      // 
      // _reload
      // 
      resources.ApplyResources(this._reload, "_reload");
      this._reload.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
      this._reload.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.List;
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
      // _output
      // 
      resources.ApplyResources(this._output, "_output");
      this._output.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._output.Name = "_output";
      // 
      // ControlDigitalOutputActionDetailView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ControlDigitalOutputActionDetailView";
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

    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
    private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
    private Garvanex.Controls.UserControls.GarvanexLookupEditBox _output;
    private Garvanex.Controls.Controls.GarvanexSimpleButton _reload;
    private Garvanex.Controls.UserControls.GarvanexLookupEditBox _mode;
  }
}
