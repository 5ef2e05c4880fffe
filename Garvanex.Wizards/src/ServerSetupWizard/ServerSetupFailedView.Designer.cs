using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ServerSetupWizard
{
  public class ServerSetupFailedView : ServerSetupWizardStepView
  {
    private IContainer components;
    private GarvanexViewHeaderControl _header;
    private GarvanexViewFooterControl _footer;
    protected internal GarvanexTableLayoutPanel _bottomTableLayout;
    protected GarvanexFlowLayoutPanel RightCommandPanel;
    protected GarvanexSimpleButton _exit;
    private GarvanexPanel _panel;
    private GarvanexTableLayoutPanel _table;
    private GarvanexLabel _caption;
    private GarvanexLabel _reason;

    public ServerSetupFailedView()
    {
      InitializeComponent();
    }

    protected override string GetStepName()
    {
      return Resources.ServerSetupFailedView_StepName;
    }

    protected override void BindViewModel()
    {
      ControlBindings.AddOneWayBinding<GarvanexViewHeaderControl, string, ServerSetupWizardViewModel, int, string>(
        _header, x => x.Text,
        ServerSetupWizardViewModel, x => x.Step,
        stepNumber => ServerSetupWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

      ControlBindings.AddCommandBinding(_exit, ServerSetupWizardViewModel.ExitCommand);
      ControlBindings.AddBinding(_reason, x => x.Text, ServerSetupWizardViewModel, x => x.FailureReason);
    }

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupFailedView));
      this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
      this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
      this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
      this._reason = new Garvanex.Controls.Controls.GarvanexLabel();
      this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
      this._footer.Panel.SuspendLayout();
      this._footer.SuspendLayout();
      this._bottomTableLayout.SuspendLayout();
      this.RightCommandPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
      this._panel.SuspendLayout();
      this._table.SuspendLayout();
      this.SuspendLayout();
      // 
      // _footer
      // 
      resources.ApplyResources(this._footer, "_footer");
      this._footer.Name = "_footer";
      // 
      // _footer.Panel
      // 
      resources.ApplyResources(this._footer.Panel, "_footer.Panel");
      this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
      this._footer.Panel.Controls.Add(this._bottomTableLayout);
      this._footer.Panel.Name = "Panel";
      // 
      // _bottomTableLayout
      // 
      resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
      this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
      this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
      this._bottomTableLayout.Name = "_bottomTableLayout";
      // 
      // RightCommandPanel
      // 
      resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
      this.RightCommandPanel.Controls.Add(this._exit);
      this.RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.Footer;
      this.RightCommandPanel.Name = "RightCommandPanel";
      // 
      // _exit
      // 
      resources.ApplyResources(this._exit, "_exit");
      this._exit.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.CommandButtonLarge;
      this._exit.Name = "_exit";
      this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _panel
      // 
      resources.ApplyResources(this._panel, "_panel");
      this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._panel.ContentImage = ((System.Drawing.Image)(resources.GetObject("_panel.ContentImage")));
      this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
      this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
      this._panel.Controls.Add(this._table);
      this._panel.Name = "_panel";
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.BackColor = System.Drawing.Color.Transparent;
      this._table.Controls.Add(this._caption, 1, 1);
      this._table.Controls.Add(this._reason, 1, 3);
      this._table.Name = "_table";
      this._table.SetColumnSpan(this._caption, 2);
      this._caption.GarvanexControlProperties.ControlStyle = ControlStyleKind.FormCaption;
      this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormCaption;
      resources.ApplyResources(this._caption, "_caption");
      this._caption.Name = "_caption";
      this._reason.AllowHtmlString = true;
      resources.ApplyResources(this._reason, "_reason");
      this._table.SetColumnSpan(this._reason, 2);
      this._reason.GarvanexControlProperties.ControlStyle = ControlStyleKind.BodyText;
      this._reason.GarvanexControlProperties.UiStyleConrtollerStyle = Style.BodyStyle;
      this._reason.Name = "_reason";
      this._reason.OpenHyperlinks = true;
      // 
      // _header
      // 
      resources.ApplyResources(this._header, "_header");
      // 
      // _header.Panel
      // 
      resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
      this._header.ControlPanel.Name = "Panel";
      this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.StepMode;
      this._header.IsFormHeader = true;
      this._header.Name = "_header";
      this._header.TabStop = false;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._panel);
      this.Controls.Add(this._footer);
      this.Controls.Add(this._header);
      this.Name = "ServerSetupFailedView";
      this._footer.Panel.ResumeLayout(false);
      this._footer.Panel.PerformLayout();
      this._footer.ResumeLayout(false);
      this._footer.PerformLayout();
      this._bottomTableLayout.ResumeLayout(false);
      this._bottomTableLayout.PerformLayout();
      this.RightCommandPanel.ResumeLayout(false);
      this.RightCommandPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
      this._panel.ResumeLayout(false);
      this._panel.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
