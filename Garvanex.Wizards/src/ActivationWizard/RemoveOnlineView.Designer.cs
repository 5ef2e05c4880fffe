namespace Garvanex.Wizards.ActivationWizard
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Controls.Controls;

    using Garvanex.Wizards.Properties;

    public class RemoveOnlineView : ActivationWizardStepView
     {
        private IContainer components;
        private GarvanexViewHeaderControl _header;
        private GarvanexViewFooterControl _footer;

        protected internal GarvanexTableLayoutPanel _bottomTableLayout;

        protected GarvanexFlowLayoutPanel RightCommandPanel;

        protected GarvanexSimpleButton _cancel;
        private GarvanexPanel _panel;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _caption;
        private GarvanexSimpleButton _remove;
        private GarvanexLabel _reason;

        public RemoveOnlineView()
        {
            InitializeComponent();
        }

        #region Private Methods

        protected override string GetStepName()
        {
            return Resources.RemoveOnlineView_StepName;
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddOneWayBinding<GarvanexViewHeaderControl, string, LicenseActivationWizardViewModel, int, string>(this._header, x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            ControlBindings.AddCommandBinding(this._remove, this.LicenseActivationWizardViewModel.ActivateCommand);
            ControlBindings.AddCommandBinding(this._cancel, this.LicenseActivationWizardViewModel.CancelCommand);
        }

        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoveOnlineView));
            this._footer = new GarvanexViewFooterControl();
            this._bottomTableLayout = new GarvanexTableLayoutPanel();
            this.RightCommandPanel = new GarvanexFlowLayoutPanel();
            this._cancel = new GarvanexSimpleButton();
            this._panel = new GarvanexPanel();
            this._table = new GarvanexTableLayoutPanel();
            this._caption = new GarvanexLabel();
            this._remove = new GarvanexSimpleButton();
            this._reason = new GarvanexLabel();
            this._header = new GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._panel.BeginInit();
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
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = ControlStyleKind.OtherCommandButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.E;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = Images.bg_275_registration;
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
            this._table.Controls.Add(this._remove, 1, 3);
            this._table.Controls.Add(this._reason, 1, 2);
            this._table.Name = "_table";
            this._table.SetColumnSpan(this._caption, 2);
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = ControlStyleKind.VeryImportantFullSizeLabel;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.L;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _remove
            // 
            resources.ApplyResources(this._remove, "_remove");
            this._table.SetColumnSpan(this._remove, 2);
            this._remove.GarvanexControlProperties.ControlStyle = ControlStyleKind.StandaloneCommandButton;
            this._remove.GarvanexControlProperties.UiStyleConrtollerStyle = Style.E;
            this._remove.Name = "_remove";
            // 
            // _reason
            // 
            resources.ApplyResources(this._reason, "_reason");
            this._table.SetColumnSpan(this._reason, 2);
            this._reason.GarvanexControlProperties.ControlStyle = ControlStyleKind.ImportantFullSizeLabel;
            this._reason.GarvanexControlProperties.UiStyleConrtollerStyle = Style.U;
            this._reason.Name = "_reason";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Form;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // RemoveOnlineView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "RemoveOnlineView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._panel.EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
