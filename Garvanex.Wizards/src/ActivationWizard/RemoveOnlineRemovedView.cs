/*
 * A wizard step view that shows static text. Unlike the failure view, it binds no message, so
 * _info shows only the text loaded from resources. The header caption follows the view model's
 * step, and the exit and restart buttons forward to ExitCommand and CancelCommand.
 * InitializeComponent must create the controls before BindViewModel references them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Wizards.ActivationWizard
{
    public class RemoveOnlineRemovedView : ActivationWizardStepView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _exit;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _restart;

        public RemoveOnlineRemovedView()
        {
            InitializeComponent();
        }

        protected override string GetStepName()
        {
            return Properties.Resources.RemoveOnlineRemovedView_StepName;
        }

        protected override void BindViewModel()
        {
            // The header text is recomputed on each Step change from the step number and the
            // localized name that GetStepName returns.
            ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
            // As in the failure view, restart reuses CancelCommand.
            ControlBindings.AddCommandBinding(_restart, LicenseActivationWizardViewModel.CancelCommand);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, and only if the
            // container was created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveOnlineRemovedView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._restart = new Garvanex.Controls.Controls.GarvanexSimpleButton();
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
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogFooter;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _exit
            // 
            resources.ApplyResources(this._exit, "_exit");
            this._exit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HyperlinkButton;
            this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundLevel2;
            this._exit.Name = "_exit";
            this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = global::Garvanex.Wizards.Properties.Images.bg_275_registration;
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
            this._table.Controls.Add(this._info, 1, 3);
            this._table.Controls.Add(this._restart, 1, 4);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewTitle;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundLevel1;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 2);
            this._info.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewText;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundLevelSecondaryText1;
            this._info.Name = "_info";
            // 
            // _restart
            // 
            resources.ApplyResources(this._restart, "_restart");
            this._table.SetColumnSpan(this._restart, 2);
            this._restart.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SecondaryDialogButton;
            this._restart.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundLevel2;
            this._restart.Name = "_restart";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.StepWithTerminalButtons;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RemoveOnlineRemovedView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RemoveOnlineRemovedView";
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
