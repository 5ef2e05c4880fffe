/*
 * Builds the wizard step shown after an offline activation has been removed. Its layout matches
 * the failed-removal step, but the body label shows fixed text instead of a bound reason.
 * BindViewModel binds the header to the step number and wires the exit and restart buttons to the
 * view model's commands.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Wizards.ActivationWizard {
  #pragma warning disable 1591
  public class RemoveOfflineRemovedView : ActivationWizardStepView {
    private IContainer components;

    private GarvanexViewHeaderControl _header;
    private GarvanexViewFooterControl _footer;
    protected internal GarvanexTableLayoutPanel _bottomTableLayout;
    protected GarvanexFlowLayoutPanel RightCommandPanel;
    protected GarvanexSimpleButton _exit;
    private GarvanexPanel _panel;
    private GarvanexTableLayoutPanel _table;
    private GarvanexLabel _caption;
    /// <summary>
    /// Its text comes only from the resources applied in InitializeComponent, because no binding
    /// targets this label.
    /// </summary>
    private GarvanexLabel _info;
    private GarvanexSimpleButton _restart;

    public RemoveOfflineRemovedView() {
      InitializeComponent();
    }

    protected override string GetStepName() {
      return Resources.RemoveOfflineRemovedView_StepName;
    }

    protected override void BindViewModel() {
      ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, GetStepCaption);

      ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
      // As on the failed step, restart is wired to CancelCommand.
      ControlBindings.AddCommandBinding(_restart, LicenseActivationWizardViewModel.CancelCommand);
    }

    /// <summary>
    /// Recomputed on every Step change; formatting is delegated to ActivationWizardStepViewHelper
    /// with this view's step name.
    /// </summary>
    private string GetStepCaption(int stepNumber) {
      return ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName());
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on every container before children are added and resumed at the end, so
    /// the resource-driven sizes are applied in one pass.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoveOfflineRemovedView));
      _footer = new GarvanexViewFooterControl();
      _bottomTableLayout = new GarvanexTableLayoutPanel();
      RightCommandPanel = new GarvanexFlowLayoutPanel();
      _exit = new GarvanexSimpleButton();
      _header = new GarvanexViewHeaderControl();
      _panel = new GarvanexPanel();
      _table = new GarvanexTableLayoutPanel();
      _caption = new GarvanexLabel();
      _info = new GarvanexLabel();
      _restart = new GarvanexSimpleButton();
      _footer.Panel.SuspendLayout();
      _footer.SuspendLayout();
      _bottomTableLayout.SuspendLayout();
      RightCommandPanel.SuspendLayout();
      ((ISupportInitialize)_panel).BeginInit();
      _panel.SuspendLayout();
      _table.SuspendLayout();
      SuspendLayout();
      // 
      // _footer
      // 
      resources.ApplyResources(_footer, "_footer");
      _footer.Name = "_footer";
      // 
      // _footer.Panel
      // 
      resources.ApplyResources(_footer.Panel, "_footer.Panel");
      _footer.Panel.BackColor = Color.WhiteSmoke;
      _footer.Panel.Controls.Add(_bottomTableLayout);
      _footer.Panel.Name = "Panel";
      // 
      // _bottomTableLayout
      // 
      resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
      _bottomTableLayout.BackColor = Color.Transparent;
      _bottomTableLayout.Controls.Add(RightCommandPanel, 1, 0);
      _bottomTableLayout.Name = "_bottomTableLayout";
      // 
      // RightCommandPanel
      // 
      resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
      RightCommandPanel.Controls.Add(_exit);
      RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
      RightCommandPanel.Name = "RightCommandPanel";
      // 
      // _exit
      // 
      resources.ApplyResources(_exit, "_exit");
      _exit.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      _exit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
      _exit.Name = "_exit";
      _exit.ShowFocusRectangle = DefaultBoolean.True;
      // 
      // _header
      // 
      resources.ApplyResources(_header, "_header");
      // 
      // _header.Panel
      // 
      resources.ApplyResources(_header.ControlPanel, "_header.Panel");
      _header.ControlPanel.Name = "Panel";
      _header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Wizard;
      _header.IsFormHeader = true;
      _header.Name = "_header";
      _header.TabStop = false;
      // 
      // _panel
      // 
      resources.ApplyResources(_panel, "_panel");
      _panel.BorderStyle = BorderStyles.NoBorder;
      _panel.ContentImage = (Image)resources.GetObject("_panel.ContentImage");
      _panel.ContentImageAlignment = ContentAlignment.TopLeft;
      _panel.ContentImageOffset = new Point(20, 20);
      _panel.Controls.Add(_table);
      _panel.Name = "_panel";
      // 
      // _table
      // 
      resources.ApplyResources(_table, "_table");
      _table.BackColor = Color.Transparent;
      _table.Controls.Add(_caption, 1, 1);
      _table.Controls.Add(_info, 1, 3);
      _table.Controls.Add(_restart, 1, 4);
      _table.Name = "_table";
      // 
      // _caption
      // 
      _table.SetColumnSpan(_caption, 2);
      _caption.GarvanexControlProperties.ControlStyle = ControlStyleKind.Caption;
      _caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Title;
      resources.ApplyResources(_caption, "_caption");
      _caption.Name = "_caption";
      // 
      // _info
      // 
      resources.ApplyResources(_info, "_info");
      _table.SetColumnSpan(_info, 2);
      _info.GarvanexControlProperties.ControlStyle = ControlStyleKind.Description;
      _info.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Text;
      _info.Name = "_info";
      // 
      // _restart
      // 
      resources.ApplyResources(_restart, "_restart");
      _table.SetColumnSpan(_restart, 2);
      _restart.GarvanexControlProperties.ControlStyle = ControlStyleKind.LinkButton;
      _restart.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
      _restart.Name = "_restart";
      // 
      // RemoveOfflineRemovedView
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_panel);
      Controls.Add(_footer);
      Controls.Add(_header);
      Name = "RemoveOfflineRemovedView";
      _footer.Panel.ResumeLayout(false);
      _footer.Panel.PerformLayout();
      _footer.ResumeLayout(false);
      _footer.PerformLayout();
      _bottomTableLayout.ResumeLayout(false);
      _bottomTableLayout.PerformLayout();
      RightCommandPanel.ResumeLayout(false);
      RightCommandPanel.PerformLayout();
      ((ISupportInitialize)_panel).EndInit();
      _panel.ResumeLayout(false);
      _panel.PerformLayout();
      _table.ResumeLayout(false);
      _table.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }

  #pragma warning restore 1591
}
